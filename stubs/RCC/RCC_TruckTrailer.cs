// Stand-in for the vehicle kit's trailer: no physics is simulated.
using UnityEngine;

public class RCC_TruckTrailer : MonoBehaviour
{
}
