/*
 * Scrolls the material's texture sideways by speed offset units per second.
 */
using UnityEngine;

public class ArrowScript : MonoBehaviour {

	public float speed;

	void Update () {

		GetComponent <Renderer> ().material.mainTextureOffset -= new Vector2 (speed * Time.deltaTime, 0);

	}
}
