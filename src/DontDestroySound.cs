using System;
using System.Runtime.CompilerServices;
using UnityEngine;

public class DontDestroySound : MonoBehaviour
{
	public DontDestroySound()
	{
	}

	private void Start()
	{
		// Keeps this object alive across scene loads so its sound carries on.
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}

	private void Update()
	{
	}
}
