/*
 * On every frame the left mouse button is held, asks the main camera's scripts to begin fading
 * out.
 */
using System;
using UnityEngine;

[Serializable]
public class onClickChange : MonoBehaviour
{
	public void Start()
	{
	}

	public void Update()
	{
		if (Input.GetMouseButton(0))
		{
			Camera.main.SendMessage("fadeOut");
		}
	}
}
