/*
 * Tells the main camera's scripts to start fading out as soon as this object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class onStartChange : MonoBehaviour
{
	public void Start()
	{
		Camera.main.SendMessage("fadeOut");
	}

	public void Awake()
	{
	}

	public void Update()
	{
	}
}
