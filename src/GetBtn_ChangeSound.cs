/*
 * Plays feedback for world-space buttons. On a mouse press it raycasts from the cursor's world
 * point along the camera's forward axis and checks the name of the collider it hits. Room and
 * answer buttons play sound effect 1, mission and activity buttons switch the background music to
 * track 2, and the two hotspots play effect 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GetBtn_ChangeSound : MonoBehaviour
{

    private Vector3 touchPosWorld;
    TouchPhase touchPhase = TouchPhase.Ended;

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        
        if (Input.GetMouseButtonDown(0))
        {
            touchPosWorld = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Vector2 rayPos = new Vector2(touchPosWorld.x, touchPosWorld.y);
            RaycastHit2D hit = Physics2D.Raycast(rayPos, Camera.main.transform.forward);
            if (hit.collider != null)
            {
                Debug.Log("เข้า");
                Debug.Log(hit.collider.name);
                if (hit.collider.name == "BtnBathRoom" || hit.collider.name == "BtnBedRoom" || hit.collider.name == "BtnDoor" || hit.collider.name == "BtnAns" || hit.collider.name == "BtnTap")
                {
                    Debug.Log("S:คลิก");
                    GameObject.Find("AudioController").GetComponent<AudioControl>().playSFXCustom(1);
                }
                // This is a separate if, not an else-if, so the hotspot branch is reached only
                // when the name is not in this mission list.
                if (hit.collider.name == "BtnMission" || hit.collider.name == "BtnEat" || hit.collider.name == "BtnGarden" || hit.collider.name == "BtnEgg" || hit.collider.name == "BtnFruit")
                {
                    Debug.Log("S:Miss");
                    GameObject.Find("AudioController").GetComponent<AudioControl>().playBGM(2);
                }
                else if (hit.collider.name == "RightHotSpot" || hit.collider.name == "LeftHotSpot")
                {
                    GameObject.Find("AudioController").GetComponent<AudioControl>().playSFXCustom(2);
                }
            }
        }





    }
}
