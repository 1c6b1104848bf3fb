// Stand-in for the vehicle kit's RCC_Camera: the car it follows and its third-person distance and height;
// nothing is rendered.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
	public static RCC_Camera instance;

	public float TPSDistance, TPSHeight;

	public GameObject playerCar;

	void Awake()
	{
		instance = this;
	}

	public void SetPlayerCar(GameObject player)
	{
		playerCar = player;
	}
}
