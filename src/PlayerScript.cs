/*
 * Reacts to the player's trigger volumes by tag: camera and drop triggers fire once and show
 * guides, Fail ends the run, and Complete finishes the level.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour {


	void OnTriggerEnter(Collider obj)
	{
		if(obj.tag == "Camera Trigger")
		{
			// Pulls the camera in and lifts it to height 5; the trigger is then deactivated so
			// this happens once.
			RCC_Camera.instance.TPSDistance = 0;
			RCC_Camera.instance.TPSHeight = 5;
			obj.gameObject.SetActive (false);

            GameplayManager.instance.ShowReverseGuide ();
		}
        else if (obj.tag == "Drop Camera Trigger")
        {
            obj.gameObject.SetActive(false);
            GameplayManager.instance.ShowParkGuide();
        }
        else if ( obj.tag == "Fail" ) {
			TimerScript.instance.GameOver ();
			GameplayManager.instance.HideTrollyGuide ();
		}
		
		
		else if(obj.tag == "Complete")
		{
		
			// The flag is set first because CompleteSequence only proceeds when it is true.
			TrollyScript.instance.missionComplete = true;
			GameplayManager.instance.CompleteSequence ();
			GameplayManager.instance.HideParkGuide ();
		}


	}
}
