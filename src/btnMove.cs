/*
 * Moves from the current story view to the next one. MovePlayer hides the player, the current
 * story and the UI, then shows nextStory.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class btnMove : MonoBehaviour {
	public PositionChange posChg ;
	public GameObject UI ;
	public GameObject player ;
	public GameObject nowStory ;
	public GameObject nextStory ;
	
	// Update is called once per frame
	void Update () {
		
	}

	public void MovePlayer(){
		player.gameObject.SetActive(false);
		nowStory.gameObject.SetActive(false);
		UI.gameObject.SetActive(false);
		nextStory.gameObject.SetActive(true);
		
	}
}
