using UnityEngine;
using UnityEngine.UI;

public class yourScore2 : MonoBehaviour {

	public Text yourText;
	// Use this for initialization
	void Start () {
        yourText.text = string.Empty ;
	}
	
	// Update is called once per frame
	void Update () {
        yourText.text = DataCenter.lvMisStar[4,0].ToString();
	}
}
