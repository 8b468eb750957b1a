/*
 * Keeps its GameObject alive across scene loads once Start runs.
 */
using UnityEngine;

public class DontDestroySound : MonoBehaviour
{
	private void Start()
	{
		DontDestroyOnLoad(gameObject);
	}

	private void Update()
	{
	}
}
