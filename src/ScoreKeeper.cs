/*
 * After each frame's updates, sets this object's x scale to pupScript.totScore times 0.8, so a
 * score of 5 gives a width of 4.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreKeeper : MonoBehaviour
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
		localScale.x = pupScript.totScore * 0.8f;
		transform.localScale = localScale;
	}
}
