/*
 * Holds the star choice for the egg mission and records it when the egg game finishes. buttonClick
 * maps one of three buttons to a star count of 1 to 3 and shows the matching popup image. recept,
 * called by GameEgg at score 4, copies star into DataCenter, shows the mission popup, lowers the
 * remaining mission count and saves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MissionEgg : MonoBehaviour {
    public GameObject[] Choice;
    public GameObject button1;
    public GameObject button2;
    public GameObject button3;
    public GameObject iconNotComplete;
    public GameObject missAll;
    public GameObject popupMiss;
    public Image imgRenderPopup;
    public Sprite[] imgPopup;
    public int star;
    public GameObject chooseGame;
    public GameObject setFalse;

    public static MissionEgg instance;

    /// <summary>
    /// The static instance refers to the last MissionEgg to wake.
    /// </summary>
    private void Awake()
    {
        instance = this;
    }
    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update ()
    {



    }
    public void buttonClick(GameObject sender)
    {
        GameObject button = sender.gameObject;

        if (button == button1.gameObject)
        {
            Debug.Log("1ดาว");
            setFalse.gameObject.SetActive(false);
            // imgPopup is indexed by the star count, so the array needs at least four entries.
            imgRenderPopup.sprite = imgPopup[1];
            star = 1;
            
        }
        else if(button == button2.gameObject)
        {
            Debug.Log("2 ดาว");
            setFalse.gameObject.SetActive(false);
            imgRenderPopup.sprite = imgPopup[2];
            star = 2;


        }
        else if (button == button3.gameObject)
        {
            Debug.Log("3 ดาว");
            setFalse.gameObject.SetActive(false);
            imgRenderPopup.sprite = imgPopup[3];
            star = 3;
        }
        
    }

    public void recept()
    {
        DataCenter.tmpStar[1] = star;
        popupMiss.SetActive(true);
        DataCenter.countMiss--;
        Debug.Log(DataCenter.countMiss);
        Debug.Log("ภารกิจ2");
        iconNotComplete.SetActive(false);
        missAll.SetActive(false);
        // The result is stored at lvMisStar[3, 1], then OnSave persists it.
        DataCenter.lvMisStar[3, 1] = DataCenter.tmpStar[1];
        DataCenter.OnSave();
    }
    

}
