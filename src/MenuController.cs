/*
 * Sets up the level-select menu from saved progress. It loads DataCenter, enables level buttons up
 * to idLvActive, swaps later ones to disabled sprites, and shows the book and cap objects
 * according to progress. Clicking a level button either loads that level straight away through
 * ClickCheck, when it is the current frontier level, or opens its popup. Opening a popup marks the
 * page as open, so further clicks are ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuController : MonoBehaviour
{
    public GameObject[] btnLv;
    public GameObject[] popupLv;
    public GameObject Book;
    public GameObject btnCap;
    public GameObject TapCap;
    public int i;

    [HideInInspector] public int stPage;

    public Sprite[] sprStar;
    public Sprite[] sprBtnLvDis;
	
	// Use this for initialization
	void Start ()
    {

        Book.gameObject.SetActive(false);


       

        // DataCenter must be loaded here, before idLvActive is read below.
        DataCenter.OnLoad();

       

        Debug.Log("Pretest = " + DataCenter.Pre[0, 0]);

        Debug.Log("Scene Menu : Avtive" + DataCenter.idLvActive);

        for (i = 0; i < btnLv.Length; i++)
        {


            // Buttons with an index above idLvActive are locked. With idLvActive 2, buttons 0 to 2
            // stay usable and buttons 3 onward get sprBtnLvDis[i], so that array must match btnLv
            // in length.
            if (DataCenter.idLvActive < i)
            {
                btnLv[i].GetComponent<Button>().interactable = false;
                btnLv[i].GetComponent<Image>().sprite = sprBtnLvDis[i];
            }
            else
            {
                btnLv[i].GetComponent<Button>().interactable = true;
            }

           

        }
        //เปลี่ยน State

        if (DataCenter.idLvActive >= 1)
        {
            Book.gameObject.SetActive(true);
        }

        // Exactly 5 shows both btnCap and TapCap; above 5 only btnCap is set and TapCap keeps its
        // state; below 5 both are hidden.
        if (DataCenter.idLvActive == 5)
        {
            btnCap.gameObject.SetActive(true);
            TapCap.gameObject.SetActive(true);
        }
        else if (DataCenter.idLvActive > 5)
        {
            btnCap.gameObject.SetActive(true);
        }
        else
        {
            btnCap.gameObject.SetActive(false);
            TapCap.gameObject.SetActive(false);
        }


    }

    public void OnOpenPopup(int idBtn)
    {
        // stPage 1 means a popup is open and blocks further clicks until something sets it back to
        // 0.
        if (stPage == 0)
        {
            Debug.Log(idBtn);
            if (idBtn == 0)
            {
                // Button idBtn loads map idBtn+1 only when idLvActive equals idBtn. For example,
                // with idLvActive 0, button 0 loads map 1; otherwise popupLv[idBtn] opens.
                if (DataCenter.idLvActive == 0)
                {
                    ClickCheck.instance.ClickLoad(1);
                }
                else
                {
                    stPage = 1;
                    popupLv[idBtn].SetActive(true);
                }

            }
            if (idBtn == 1)
            {
                if (DataCenter.idLvActive == 1)
                {
                    ClickCheck.instance.ClickLoad(2);
                }
                else
                {
                    stPage = 1;
                    popupLv[idBtn].SetActive(true);
                }

            }
            if (idBtn == 2)
            {
                if (DataCenter.idLvActive == 2)
                {
                    ClickCheck.instance.ClickLoad(3);
                }
                else
                {
                    stPage = 1;
                    popupLv[idBtn].SetActive(true);
                }

            }
            if (idBtn == 3)
            {
                if (DataCenter.idLvActive == 3)
                {
                    ClickCheck.instance.ClickLoad(4);
                }
                else
                {
                    stPage = 1;
                    popupLv[idBtn].SetActive(true);
                }

            }
            if (idBtn == 4)
            {
                if (DataCenter.idLvActive == 4)
                {
                    ClickCheck.instance.ClickLoad(5);
                }
                else
                {
                    stPage = 1;
                    popupLv[idBtn].SetActive(true);
                }

            }
        }
    }
}
