/*
 * After each frame's updates, sets this object's x scale to cScript.cLife times 0.3, so 10 life
 * gives a width of 3.
 */
using System;
using UnityEngine;

[Serializable]
public class LifeKeeper : MonoBehaviour
{
	public void Awake()
	{
	}

	public void Start()
	{
	}

	public void Update()
	{
	}

	public void LateUpdate()
	{
		Vector3 localScale = transform.localScale;
		localScale.x = cScript.cLife * 0.3f;
		transform.localScale = localScale;
	}
}
