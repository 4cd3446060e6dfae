/*
 * On start, hides the player and the UI so both stay off in this scene.
 */
using UnityEngine;

public class PreStory4 : MonoBehaviour {
    public GameObject myUI;
    public GameObject player;
    // Use this for initialization
    void Start () {
        player.gameObject.SetActive(false);
        myUI.gameObject.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
