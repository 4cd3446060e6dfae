/*
 * On start, activates the player and the UI so the scene begins with both visible and usable.
 */
using UnityEngine;

public class Pre_Story2 : MonoBehaviour {
    public GameObject myUI;
    public GameObject player;

    public GameObject Object;
    // Use this for initialization
    void Start () {
        player.gameObject.SetActive(true);
        
        myUI.gameObject.SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
