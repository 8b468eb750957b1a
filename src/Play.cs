/*
 * Loads scenes by name, or returns to scene index 1 or 2 according to MiniGameCallFrom, resetting
 * it to 0 first.
 */
using UnityEngine;

public class play : MonoBehaviour {

	public void Play(string sceneToOpen)
	{
		Application.LoadLevel (sceneToOpen);
	}
	public void Mainmenu (string scene){

		if (StaticVariables.MiniGameCallFrom == 1) {
			StaticVariables.MiniGameCallFrom = 0;
			Application.LoadLevel (1);	
		} else if (StaticVariables.MiniGameCallFrom == 2) {
			StaticVariables.MiniGameCallFrom = 0;
			Application.LoadLevel (2);
		}
	
	}

}
