/*
 * Attaches a trailer to the player's tractor when the tractor's hook enters this object's trigger.
 * In Awake, outside the "Tractor Select" scene, it picks the tractor and trailer for
 * GameManager.levelToLoad and points the RCC camera at the tractor. Only the first hook changes
 * the camera and the guides.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TrollyScript : MonoBehaviour
{
    public GameObject player, trolly;
    GameObject rcc_cam;

    public bool missionComplete;

    /// <summary>
    /// The first Awake to run claims this; later instances leave it unchanged.
    /// </summary>
    public static TrollyScript instance;


    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }

        if (SceneManager.GetActiveScene().name != "Tractor Select")
        {
            player = GameplayManager.instance.Tractors[GameManager.instance.levelToLoad].gameObject;
            trolly = GameplayManager.instance.Trollies[GameManager.instance.levelToLoad].gameObject;
            rcc_cam = GameObject.Find("Camera RCC");

            RCC_Camera.instance.SetPlayerCar(player);
        }

    }

    void OnTriggerEnter(Collider obj)
    {
        if (obj.tag == "Tractor Hook")
        {
            // Links the trailer's joint to the tractor's rigidbody, anchored at the hook's local
            // position.
            trolly.GetComponent<ConfigurableJoint>().connectedBody = player.GetComponent<Rigidbody>();
            trolly.GetComponent<ConfigurableJoint>().connectedAnchor = obj.transform.localPosition;
            trolly.GetComponent<RCC_TruckTrailer>().enabled = true;

            // The shared trollyHooked flag limits these camera and guide changes to one per run,
            // while the timer starts on every hook.
            if (GameManager.instance.trollyHooked == false)
            {
                RCC_Camera.instance.TPSDistance = 3f;
                RCC_Camera.instance.TPSHeight = 3f;
                GameManager.instance.trollyHooked = true;
                rcc_cam.GetComponent<Camera>().orthographic = false;
                GameplayManager.instance.HideReverseGuide();
                GameplayManager.instance.ShowTakeTrollyGuide();
                GameplayManager.instance.EnableDropArrow();

            }
            TimerScript.instance.isTimeStarted = true;

        }
        else if (obj.tag == "Drop Point")
        {
            Debug.Log("Enter");
        }
    }

    void OnTriggerExit(Collider obj)
    {
        if (obj.tag == "Drop Point")
        {
            Debug.Log("Exit");
        }
    }
}
