/*
 * Runs the story screen for the character picked in StaticVariables.CharacterSelect: Start shows
 * that character and begins its speech-bubble intro. PopupScaleAnimation scales and moves the
 * bubble in. It then switches on typing, which Update advances every frame through GetCharacters,
 * and starts a looping lip animation, a 3 s blink loop and the next button's slide-in.
 * GetCharacters cancels the lip loop once the whole text is shown, and ChangeScene cancels it
 * before loading the gameplay scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StoryScript : MonoBehaviour
{
    public GameObject character1, character2, character3, popup1, popup2, popup3,next;
    /// <summary>
    /// Field initializers run when the component is created, so CharacterSelect is read at that
    /// point and must already be 1 to 3, or the namesArray index throws. Each text is built once
    /// and is not rebuilt if the selection changes later.
    /// </summary>
    string fullText1 = "Hi! My name is " + StaticVariables.namesArray[StaticVariables.CharacterSelect-1] + ",I recently partially dislocated my knee while skating. There was a pop, and tons of pain whenever I walked down stairs or kicked towards something,Please help..", fullText2 = "Hi! My name is " + StaticVariables.namesArray[StaticVariables.CharacterSelect-1]+ ",I have a throat infection from two days.I'm a big lover of chocolates which cost me this. The only symptoms I had is a strong pain and dry cough,Please help..", fullText3 = "Hi! My name is " + StaticVariables.namesArray[StaticVariables.CharacterSelect-1]+".Yesterday, I injured my hand opening a particularly stubborn jar. My arm gave way, I tried to pick something up but the pain was not allowing me todo so.Please help..";
    /// <summary>
    /// timeElapsed grows by 8 per second and is multiplied by wordsPerSecond, so the count passed
    /// to GetCharacters is in characters, not words.
    /// </summary>
    float timeElapsed = 0f, wordsPerSecond = 2f;
    /// <summary>
    /// textAnimBool gates Update's typing and is set only after the popup tween; nextBool makes
    /// GetCharacters cancel the lip loop just once.
    /// </summary>
    bool textAnimBool = false,nextBool = false;
    public Exit exit;
    void Start()
    {
        if (StaticVariables.CharacterSelect == 1)
        {
            character1.SetActive(true);
            StartCoroutine("PopupScaleAnimation", popup1.gameObject);
        }
        else if (StaticVariables.CharacterSelect == 2)
        {
            character2.SetActive(true);
            StartCoroutine("PopupScaleAnimation", popup2.gameObject);
        }
        else if (StaticVariables.CharacterSelect == 3)
        {
            character3.SetActive(true);
            StartCoroutine("PopupScaleAnimation", popup3.gameObject);
        }
        // The closed-eye image uses frame _2 from the character's folder; with CharacterSelect 2
        // the path is "3- Story screen/char_2_story/princess_2_2". Resources.Load returns null if
        // that asset is missing.
        GameObject.Find("eyeClose").GetComponent<Image>().sprite = Resources.Load<Sprite>("3- Story screen/" + "char_" + StaticVariables.CharacterSelect + "_story/" + "princess_" + StaticVariables.CharacterSelect+"_2");


    }
    void Update()
    {
        if (textAnimBool)
        {
            // The rate is deltaTime × 8 × wordsPerSecond (2), so about 16 characters appear per
            // second.
            timeElapsed += Time.deltaTime * 8f;
            if (StaticVariables.CharacterSelect == 1)
            {
                // GameObject.Find runs every frame while typing is on, and the text keeps being
                // reassigned even after it is complete.
                GameObject.Find("diseaseText").GetComponent<Text>().text = GetCharacters(fullText1, timeElapsed * wordsPerSecond);
            }
            else if (StaticVariables.CharacterSelect == 2)
            {
                GameObject.Find("diseaseText").GetComponent<Text>().text = GetCharacters(fullText2, timeElapsed * wordsPerSecond);
            }
            else if (StaticVariables.CharacterSelect == 3)
            {
                GameObject.Find("diseaseText").GetComponent<Text>().text = GetCharacters(fullText3, timeElapsed * wordsPerSecond);
            }
        }


    }
    public void LipsAnimation()
    {
        StartCoroutine("LipAnimationStart");
    }
    /// <summary>
    /// Steps the Lips image through frames _3 to _6 at 0.15 s each; the four steps take 0.6 s,
    /// matching the 0.6 s repeat of LipsAnimation, so each call plays one mouth cycle.
    /// </summary>
    IEnumerator LipAnimationStart()
    {
        yield return new WaitForSeconds(0.15f);
        GameObject.Find("Lips").GetComponent<Image>().sprite = Resources.Load<Sprite>("3- Story screen/" + "char_" + StaticVariables.CharacterSelect + "_story/" + "princess_" + StaticVariables.CharacterSelect+"_3"); 
        yield return new WaitForSeconds(0.15f);
        GameObject.Find("Lips").GetComponent<Image>().sprite = Resources.Load<Sprite>("3- Story screen/" + "char_" + StaticVariables.CharacterSelect + "_story/" + "princess_" + StaticVariables.CharacterSelect + "_4"); 
        yield return new WaitForSeconds(0.15f);
        GameObject.Find("Lips").GetComponent<Image>().sprite = Resources.Load<Sprite>("3- Story screen/" + "char_" + StaticVariables.CharacterSelect + "_story/" + "princess_" + StaticVariables.CharacterSelect + "_5");
        yield return new WaitForSeconds(0.15f);
        GameObject.Find("Lips").GetComponent<Image>().sprite = Resources.Load<Sprite>("3- Story screen/" + "char_" + StaticVariables.CharacterSelect + "_story/" + "princess_" + StaticVariables.CharacterSelect + "_6");

    }
    /// <summary>
    /// Returns the first (characterCount rounded up, minus 1) characters; for example, 3.5 gives 3
    /// characters. Zero or less gives an empty string. Once the count passes the text length, the
    /// full text is returned and the lip loop is stopped, only once, through nextBool.
    /// </summary>
    string GetCharacters(string text, float characterCount)
    {
        float charactersLeft = characterCount;
        for (int i = 0; i < text.Length; i++)
        {
            charactersLeft -= 1f;
            if (charactersLeft <= 0)
            {                
                return text.Substring(0, i);
            }
            if (i == text.Length-1 && !nextBool)
            {
                nextBool = true;
                CancelInvoke("LipsAnimation");
            }
        }
        return text;
    }
    IEnumerator PopupScaleAnimation(GameObject obj)
    {
        // Starts the blink loop 1 s into the scene, before the popup itself appears.
        yield return new WaitForSeconds(1f);
        InvokeRepeating("eyeCloseAnimation", 1f, 3f);
        print(obj.name);
        obj.AddComponent<TweenScale>();
        obj.AddComponent<TweenPosition>();
        // Each popup has its own slide path; a -1 in the target scale mirrors the bubble on that
        // axis, on y for popups 1 and 2 and on x for popup 3.
        if (obj.name == "popup1")
        {
            obj.GetComponent<TweenScale>().from = new Vector3(0, 0, 0);
            obj.GetComponent<TweenScale>().to = new Vector3(1, -1, 1);
            obj.GetComponent<TweenPosition>().from = new Vector2(-153,201);
            obj.GetComponent<TweenPosition>().to = new Vector2(-55,201);

        }
        else if (obj.name == "popup2")
        {
            obj.GetComponent<TweenScale>().from = new Vector3(0, 0, 0);
            obj.GetComponent<TweenScale>().to = new Vector3(1,-1, 1);
            obj.GetComponent<TweenPosition>().from = new Vector2(-95, 200);
            obj.GetComponent<TweenPosition>().to = new Vector2(-104, 200);
        }
        else if (obj.name == "popup3")
        {
            obj.GetComponent<TweenScale>().from = new Vector3(0, 0, 0);
            obj.GetComponent<TweenScale>().to = new Vector3(-1, 1, 1);
            obj.GetComponent<TweenPosition>().from = new Vector2(3, 209);
            obj.GetComponent<TweenPosition>().to = new Vector2(87, 166);
        }
        obj.GetComponent<TweenScale>().duration = 0.2f;
        obj.GetComponent<TweenScale>().enabled = true;
        obj.GetComponent<TweenPosition>().duration = 0.2f;
        obj.GetComponent<TweenPosition>().enabled = true;
        // 0.31 s outlasts the 0.2 s tweens, so both finish before their components are removed.
        yield return new WaitForSeconds(0.31f);
        Destroy(obj.GetComponent<TweenScale>());
        Destroy(obj.GetComponent<TweenPosition>());
        // Typing, the Lips image, the lip loop (first after 0.5 s, then every 0.6 s) and the next
        // button all start only after the bubble has landed.
        textAnimBool = true;
        GameObject.Find("Lips").GetComponent<Image>().enabled = true;
        InvokeRepeating("LipsAnimation", 0.5f, 0.6f);
        StartCoroutine("NextButtonAnimation", next.gameObject);
    }
    /// <summary>
    /// Slides the next button from x = 320 to -10 in 0.3 s and settles it at 0 in 0.08 s; the last
    /// tween is left attached.
    /// </summary>
    IEnumerator NextButtonAnimation(GameObject obj)
    {
        yield return new WaitForSeconds(0.5f);


        obj.AddComponent<TweenPosition>();
        obj.GetComponent<TweenPosition>().from = new Vector2(320,0);
        obj.GetComponent<TweenPosition>().to = new Vector2(-10,0);
        obj.GetComponent<TweenPosition>().duration = 0.3f;
        obj.GetComponent<TweenPosition>().enabled = true;
        yield return new WaitForSeconds(0.3f);
        Destroy(obj.GetComponent<TweenPosition>());
        yield return new WaitForSeconds(0.01f);
        obj.AddComponent<TweenPosition>();
        obj.GetComponent<TweenPosition>().from = new Vector2(-10,0);
        obj.GetComponent<TweenPosition>().to = new Vector2(0,0);
        obj.GetComponent<TweenPosition>().duration = 0.08f;
        obj.GetComponent<TweenPosition>().enabled = true;

    }
    /// <summary>
    /// Called every 3 s once PopupScaleAnimation has started it; each call shows the closed-eye
    /// image for 0.5 s.
    /// </summary>
    public void eyeCloseAnimation()
    {
        print("evtavio");
        StartCoroutine("eyeCloseAnimationStart");
    }
    IEnumerator eyeCloseAnimationStart()
    {
        yield return new WaitForSeconds(0.01f);
        GameObject.Find("eyeClose").GetComponent<Image>().enabled = true;
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("eyeClose").GetComponent<Image>().enabled = false;
    }
    /// <summary>
    /// Calls exit.StopIEnum and cancels the lip loop before loading GamePlay1, which covers the
    /// case where the text has not finished typing.
    /// </summary>
    public void ChangeScene()
    {
        exit.StopIEnum();
        CancelInvoke("LipsAnimation");
        Application.LoadLevel("GamePlay1");
    }
}
