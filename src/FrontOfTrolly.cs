/*
 * When an object tagged Player enters, flags the trolley mission as complete and hides the park
 * guide.
 */
using UnityEngine;

public class FrontOfTrolly : MonoBehaviour {

	void OnTriggerEnter (Collider obj) {
	
		if(obj.tag == "Player")
		{
			TrollyScript.instance.missionComplete = true;
			GameplayManager.instance.HideParkGuide ();
		}
	}
}
