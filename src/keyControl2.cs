/*
 * A key that starts following DataCenter.plyObj, 2.5 units above it, once an object named "Player"
 * touches it. When the player gets within spaceX and spaceY of targetLock on both axes, the key
 * shows targetOpen and hides the lock, its button, Faa, Bling and the key itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class keyControl2 : MonoBehaviour {

    public int song;
    public bool bgm = true;
    public GameObject explosion;
	/// <summary>
	/// Starts false and is only ever set to true, on the player's touch. After that, the key keeps
	/// following until the lock opens.
	/// </summary>
	private bool active;

    public float spaceX;
    public float spaceY;
    public Transform targetLock;
	
	public GameObject targetOpen;
	public GameObject targetLockObj;
	public GameObject targetLockBtn;

	public GameObject Faa;
	public GameObject Bling;

	void Update() {
        if (active)
        {
            Vector3 showPosition = DataCenter.plyObj.transform.position;
            showPosition.y = DataCenter.plyObj.transform.position.y + 2.5f;
            transform.position = showPosition;
            Vector3 ply = DataCenter.plyObj.transform.position;
            Vector3 btn = targetLock.position;
            // Strict box test: the check passes when |ply.x - btn.x| < spaceX and |ply.y - btn.y|
            // < spaceY. For example, spaceX 1, ply.x 3 and btn.x 3.8 is inside on x.
            if (ply.x + spaceX > btn.x && ply.x - spaceX < btn.x && ply.y + spaceY > btn.y && ply.y - spaceY < btn.y)
            {
                targetOpen.SetActive(true);
                targetLockObj.SetActive(false);
                targetLockBtn.SetActive(false);
                // Deactivating itself stops later Updates but not this one, so the two hides below
                // still run.
                gameObject.SetActive(false);

                Faa.gameObject.SetActive (false);
				Bling.gameObject.SetActive (false);
            }
        }
    }

	void OnTriggerEnter2D (Collider2D col) {
        if (col.gameObject.name == "Player") {
			active = true ;
            if(bgm){
                GameObject.Find("AudioController").GetComponent<AudioControl>().playBGM(song,true);
            }else{
                GameObject.Find("AudioController").GetComponent<AudioControl>().playSFXCustom(song);
            }
            Instantiate (explosion , transform.position , transform.rotation);
        }
    }
}
