/*
 * Publishes this level's controller, player references and mission count to static DataCenter
 * fields at start, and resets the three temporary star slots to -1. It also offers replay and home
 * scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour
{

    public GameController gameCtr;
    public PlayerController plyCtr;
    public GameObject plyObj;
    public int countMiss;
    public int lv;
    public GameObject uiControl;
    public GameObject popupWin;
    public Image[] imgStar;
    public Sprite[] sprStar;

	// Use this for initialization
	void Start ()
    {
        DataCenter.stGame = 0;
        DataCenter.gameCtr = gameCtr;
        DataCenter.plyCtr = plyCtr;
        DataCenter.plyObj = plyObj;
        DataCenter.countMiss = countMiss;
        DataCenter.tmpStar[0] = -1;
        DataCenter.tmpStar[1] = -1;
        DataCenter.tmpStar[2] = -1;

    }

    public void OnRePlay()
    {
      
        // The scene name is built from lv, so lv 2 reloads E4_Lv2.
        SceneManager.LoadScene("E4_Lv" + lv);
      
    }

    public void OnHome()
    {
        SceneManager.LoadScene("Menu");

    }
}
