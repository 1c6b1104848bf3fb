using UnityEngine;

/// <summary>
/// Has no behaviour.
/// </summary>
public class TractorMaterialScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
}
