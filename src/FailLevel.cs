/*
 * Receives trigger-enter callbacks from physics and takes no action on the collider.
 */
using UnityEngine;
using admob;
public class FailLevel : MonoBehaviour {

	void OnTriggerEnter (Collider obj) {
	
	}
}
