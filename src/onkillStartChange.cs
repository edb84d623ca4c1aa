using System;
using UnityEngine;

[Serializable]
public class onkillStartChange : MonoBehaviour
{
	public void Start()
	{
		// Starts the camera's fade-out as soon as this object starts.
		Camera.main.SendMessage("fadeOut");
	}

	public void Awake()
	{
	}

	public void Update()
	{
	}
}
