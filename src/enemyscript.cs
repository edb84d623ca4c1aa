/*
 * Scrolls its object down at enemySpeed units per second. Once it falls to y -50, it wraps to y 60
 * at a random whole-number x from -20 to 19.
 */
using UnityEngine;

public class enemyscript : MonoBehaviour {

	public int enemySpeed = 10;

	void Update () {

	float speed = enemySpeed * Time.deltaTime; 
	   	transform.Translate (Vector3.down * speed);  

       if(transform.position.y <= -50)
        {  
            Vector3 pos = transform.position;
            pos.y = 60;
            transform.position = pos;
            pos = transform.position;
       		pos.x = Random.Range (-20, 20);
            transform.position = pos;
	}
	}}
