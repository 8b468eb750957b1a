/*
 * Runs an exit confirmation popup. Escape opens it only after a startup delay and only while
 * Pause.pauseClicked is set. Opening it freezes time unless stopAtLoading is set, No shrinks it
 * away, and Yes quits. Static flags shared with Pause decide whether No restores time or leaves
 * the game paused.
 */
using UnityEngine;
using System.Collections;


public class Exit : MonoBehaviour
{

	public GameObject exitPopupParent;
	public GameObject popup;
	public GameObject exitButtonGO;
	public GameObject transBG;

	public bool isMainMenu;
    /// <summary>
    /// Starts true and blocks Escape until EnableExitClick clears it after exitDelay seconds;
    /// StopIEnum and Pause.Home set it back to true.
    /// </summary>
    public static bool stopAtLoading=true;
	public float exitDelay=3;
    /// <summary>
    /// Pause sets this while its popup is open, so NoClick keeps time frozen.
    /// </summary>
    public static bool stopExitPopUp;
	bool isFirstClick;

    public static Exit exit;
    public void Awake()
    {
        exit=this; 
       
    }

	void Start()
	{
		if(isMainMenu)
		{
			exitButtonGO.SetActive(true);
		}
		else
		{
			exitButtonGO.SetActive(false);
		}
		// Started by name so that Update and StopIEnum can stop it by name.
		StartCoroutine("EnableExitClick");
	}
    

	void Update()
	{
        if (Input.GetKeyDown(KeyCode.Escape)&&!stopAtLoading)
        {
			if (Pause.pauseClicked) {
				ExitClicked ();
        }
		}

        if(Input.GetKeyDown(KeyCode.S))
        {
            // Pressing S stops a pending EnableExitClick, and if it has not yet run, Escape stays
            // blocked.
            StopCoroutine("AnimStopE");
            StopCoroutine("EnableExitClick");
        }
	}
   

	public void ExitClicked()
	{

		AdsController._AdsController.ON_EXIT();

		this.transform.SetAsLastSibling();
		
		exitPopupParent.SetActive(true);
        
        // ignoreTimeScale lets the grow animation play even when timeScale is 0.
        iTween.ScaleTo(popup.gameObject, iTween.Hash("scale", Vector3.one,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear,"ignoreTimeScale",true));

        if (!stopAtLoading)
        {
            StartCoroutine(AnimStopE(0));
            
        }    
   
	}
    /// <summary>
    /// Sets Time.timeScale to the given value after a yield; ExitClicked passes 0 to freeze the
    /// game.
    /// </summary>
    public IEnumerator AnimStopE(float time)
    {
        yield return new WaitForSeconds(0);
        Time.timeScale = time;
        Debug.Log("Stop Coroutine");
    }

	public void YesClick()
	{
        
		Application.Quit();
	}

	public void NoClick()
	{
		if (!Pause.pauseClicked)
			return;
        
        iTween.ScaleTo(popup.gameObject, iTween.Hash("scale", Vector3.zero, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear, "ignoreTimeScale", true));

        // While the pause popup is open, time must stay at 0, so the popup closes on a real-time
        // wait instead.
        if (stopExitPopUp)
        { 
            StartCoroutine(waitHalfSecond());
        }
        else
        {
            Time.timeScale = 1f;
		    // Invoke runs on scaled time, so it fires only because timeScale was just set to 1;
		    // 0.21 s lets the 0.2 s shrink finish first.
		    Invoke ("ExitPopupCloseDelay", 0.21f);
        }
	}

	void ExitPopupCloseDelay()
	{
        
        exitPopupParent.SetActive(false);
	}

    IEnumerator waitHalfSecond()
    {
        float start = Time.realtimeSinceStartup;
        // The wait uses realtimeSinceStartup because timeScale is 0 here and a scaled wait would
        // never end.
        while (Time.realtimeSinceStartup < start + 0.5f)
        {
            yield return null;
        }
        exitPopupParent.SetActive(false);
    }
	public IEnumerator EnableExitClick()
	{
        Debug.Log(stopAtLoading); 
		yield return new WaitForSeconds (exitDelay);
        stopAtLoading = false;
        Debug.Log("After " + stopAtLoading);
	}
    public void StopIEnum()
    {
        StopCoroutine("AnimStopE");
        StopCoroutine("EnableExitClick");
        stopAtLoading = true;
    }
}
