/*
 * Saves a screenshot whenever K is pressed, numbering each file and storing the next number in
 * PlayerPrefs so that later runs keep counting on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CaptureScreen : MonoBehaviour
{
    private int screenshotNumber;

    void Start()
    {
        DontDestroyOnLoad(gameObject);
        screenshotNumber = PlayerPrefs.GetInt("Screenshot", 1);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.K))
        {
            // The post-increment names the file with the current number and then stores the next
            // one, so the first press writes Screenshot1.png and saves 2.
            Application.CaptureScreenshot("Screenshot" + screenshotNumber++ + ".png", 4);                   //To take Screen shot. Increase for high resolution and age
            PlayerPrefs.SetInt("Screenshot", screenshotNumber);
        }
    }
}
