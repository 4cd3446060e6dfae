using UnityEngine;
using UnityEngine.UI;

public class yourScore : MonoBehaviour {

	public Text yourText;
	// Use this for initialization
	void Start () {
        yourText.text = string.Empty ;
	}
	
	// Update is called once per frame
	void Update () {
        yourText.text = DataCenter.Pre[0,0].ToString();
	}
}
