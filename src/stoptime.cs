using UnityEngine;

public class stoptime : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void click(){
		TimeAll.close = true;
	}
}
