/*
 * Attaches an empty per-frame Update with no behavior.
 */
using UnityEngine;

public class level1 : MonoBehaviour
{
	void Update () {
   }
}
