using UnityEngine;
using UnityEngine.UI;

public class showTime : MonoBehaviour {

	public Text showYourTime;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		showYourTime.text = TimeAll.instance.allTime.text;
	}

	public void show(){
	}
}
