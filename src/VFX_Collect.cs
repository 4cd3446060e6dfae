using UnityEngine;

public class VFX_Collect : MonoBehaviour {

	public GameObject explosion ;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Player") {
			Instantiate (explosion , transform.position , transform.rotation);
		}
	}
}
