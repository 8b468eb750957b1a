/*
 * Sends the clicked mini-game button to a scene chosen by the passed RectTransform's object name,
 * and the back button to SelectionScene.
 */
using UnityEngine;

public class MiniGameSelection : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public void MiniGame(RectTransform image)
	{
		// Any name other than MiniGame1 or MiniGame2 loads nothing.
		if (image.name == "MiniGame1")
		{
			Application.LoadLevel("Jumpgame");
		}
		else if (image.name == "MiniGame2")
		{
			Application.LoadLevel("Breakout");
		}
	}

	public void BackButton()
	{
		Application.LoadLevel("SelectionScene");
	}
}
