/*
 * Holds inspector references to a popup array and a score label, with no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopUpPrePost : MonoBehaviour {
    public GameObject[] popup;
    public Text score;
	// Use this for initialization
	void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
