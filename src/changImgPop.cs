/*
 * Sets popUp's sprite every frame from the saved score in DataCenter.Pre[0,0], using the same four
 * bands as Accelerometre's result popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class changImgPop : MonoBehaviour {

	public GameObject popUp;

	    public Sprite[] imgPopUp;

    // Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Example: a saved score of 6 fails the first two tests and selects imgPopUp[2].
		if(DataCenter.Pre[0,0] >= 9){
                popUp.gameObject.GetComponent<Image>().sprite = imgPopUp[0];
            }else if(DataCenter.Pre[0,0] >= 7 && DataCenter.Pre[0,0] <= 8){
                popUp.gameObject.GetComponent<Image>().sprite = imgPopUp[1];
            }else if(DataCenter.Pre[0,0] >= 5 && DataCenter.Pre[0,0] <= 6){
                popUp.gameObject.GetComponent<Image>().sprite = imgPopUp[2];
            }else{
                popUp.gameObject.GetComponent<Image>().sprite = imgPopUp[3];
            }
	}
}
