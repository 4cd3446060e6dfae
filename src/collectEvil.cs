/*
 * When an object named exactly "Evil" enters this trigger, it vibrates the device, spawns
 * explosion, hides player and evil, and plays the configured sound. One second later, effect loads
 * the Pre_Story2 scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class collectEvil : MonoBehaviour {

	public int song;
    public bool bgm = true;
    public GameObject explosion ;
    public GameObject evil;
    public GameObject player;
    public float timeWait;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D (Collider2D col) {
        // Matches on the object's name, not its tag, so a renamed Evil object no longer triggers
        // this.
        if (col.gameObject.name == "Evil") {
			Handheld.Vibrate();
            Instantiate (explosion , transform.position , transform.rotation);
            player.SetActive (false);
			evil.SetActive(false);
			// Invoke finds effect by its name string, so renaming the method also requires
			// changing this string.
			Invoke("effect",1f);
            if(bgm){
                GameObject.Find("AudioController").GetComponent<AudioControl>().playBGM(song,true);
            }else{
                GameObject.Find("AudioController").GetComponent<AudioControl>().playSFXCustom(song);
            }
        }
    }

	public void effect(){
		Debug.Log("รี");
		SceneManager.LoadScene("Pre_Story2");
	}
}
