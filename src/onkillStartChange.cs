using System;
using UnityEngine;

[Serializable]
public class onkillStartChange : MonoBehaviour
{
	public void Start()
	{
		// Only a camera component with a method named fadeOutkill receives this message.
		Camera.main.SendMessage("fadeOutkill");
	}

	public void Awake()
	{
	}

	public void Update()
	{
	}
}
