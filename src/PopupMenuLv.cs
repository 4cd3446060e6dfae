/*
 * Sets each icon's star sprite from the saved stars for level lv. Play loads the scene "E4_Lv"
 * plus lv, and Close resets the menu page and hides the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PopupMenuLv : MonoBehaviour
{
    public MenuController mnuCtr;
    public int lv;
    public Image[] imgIconStar;
    public Vector2[] lvMisStar;
    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < imgIconStar.Length; i++)
        {
            Debug.Log("first = " + DataCenter.lvMisStar[lv,0] + " second = " + DataCenter.lvMisStar[lv, 1]);
            // The stored star value is cast to int and used as an index into sprStar, so it must
            // lie within that array.
            imgIconStar[i].sprite = mnuCtr.sprStar[(int)DataCenter.lvMisStar[lv,i]];
        }
    }
    public void OnPlay()
    {
        SceneManager.LoadScene("E4_Lv"+lv);
    }
    public void OnClose()
    {

        mnuCtr.stPage = 0;
        this.gameObject.SetActive(false);
    }
}
