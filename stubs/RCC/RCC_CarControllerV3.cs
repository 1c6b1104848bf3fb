// Stand-in for the vehicle kit's car controller: no driving is simulated.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
}
