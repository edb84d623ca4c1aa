/*
 * Scrolls the material's texture vertically, with the offset computed from total elapsed time.
 */
using UnityEngine;

public class sky : MonoBehaviour {
	
	public float scrollSpeed = 0.01f;
	
	void FixedUpdate(){
		
		float offset = Time.time * scrollSpeed;
		renderer.material.mainTextureOffset = new Vector3(0, offset);
		
	}

}
