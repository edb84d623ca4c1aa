/*
 * Moves the object along its local up axis while the shared static wintime is at most 1.
 */
using UnityEngine;

public class winsky : MonoBehaviour{

	public int enemySpeed = 5;
	public static int wintime;

	void Update () {
		if (wintime <= 1){
			float translation = enemySpeed * Time.deltaTime;
			transform.Translate(Vector3.up * translation);
		}
	}


}
