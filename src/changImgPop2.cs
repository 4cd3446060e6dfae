/*
 * Every frame, picks the popup image from the score saved in DataCenter.lvMisStar[4, 0]. A score
 * of 9 or more uses imgPopUp[0], 7 and up [1], 5 and up [2], and anything lower [3], matching the
 * bands the quiz uses when it finishes.
 */
using UnityEngine;
using UnityEngine.UI;

public class changImgPop2 : MonoBehaviour
{
    public GameObject popUp;
    public Sprite[] imgPopUp;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (DataCenter.lvMisStar[4, 0] >= 9)
        {
            popUp.gameObject.GetComponent<Image>().sprite = imgPopUp[0];
        }
        else if (DataCenter.lvMisStar[4, 0] >= 7)
        {
            popUp.gameObject.GetComponent<Image>().sprite = imgPopUp[1];
        }
        else if (DataCenter.lvMisStar[4, 0] >= 5)
        {
            popUp.gameObject.GetComponent<Image>().sprite = imgPopUp[2];
        }
        else
        {
            popUp.gameObject.GetComponent<Image>().sprite = imgPopUp[3];
        }
    }
}
