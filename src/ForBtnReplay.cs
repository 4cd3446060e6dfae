/*
 * Shows or hides five HUD buttons depending on the active scene's name, and re-evaluates this
 * every frame from Update. Scene names fall into five groups: menu, book, story intro, the E4
 * level scenes and everything else. Each group has its own visibility pattern. Every branch sets
 * four of the five buttons, so the fifth keeps whatever state it had before.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ForBtnReplay : MonoBehaviour
{

    public GameObject btnReplay;
    public GameObject btnSetting;
    public GameObject btnMenu;
    public GameObject btnReGame;
    public GameObject btnHome;

    // Use this for initialization
    public void Start()
    {

    }

    // Update is called once per frame

    private void Update()
    {
        // Polling every frame keeps the buttons in step with whichever scene is active, at the
        // cost of one scene lookup per frame.
        checkScene();

    }

    public void checkScene()
    {
        Scene currentScene = SceneManager.GetActiveScene();

        if (currentScene.name == "Menu")
        {
            btnReplay.gameObject.SetActive(false);
            btnSetting.gameObject.SetActive(true);
            btnReGame.gameObject.SetActive(true);
            btnHome.gameObject.SetActive(true);
        }
        else if (currentScene.name == "Book")
        {
            btnReplay.gameObject.SetActive(false);
            btnSetting.gameObject.SetActive(false);
            btnReGame.gameObject.SetActive(false);
            btnHome.gameObject.SetActive(false);
        }
        else if (currentScene.name == "First"
                || currentScene.name == "Pre_Story1"
                || currentScene.name == "Pre_Story2")
        {
            btnReplay.gameObject.SetActive(false);
            btnMenu.gameObject.SetActive(false);
            btnReGame.gameObject.SetActive(false);
            btnHome.gameObject.SetActive(false);
        }
        else if (currentScene.name == "E4_Lv0"
                || currentScene.name == "E4_Lv1"
                || currentScene.name == "E4_Lv2"
                || currentScene.name == "E4_Lv3"
                || currentScene.name == "E4_Lv4")
        {
            // Level scenes E4_Lv0 to E4_Lv4 show replay, menu and settings but hide home;
            // btnReGame is left as it was.
            btnHome.gameObject.SetActive(false);
            btnMenu.gameObject.SetActive(true);
            btnReplay.gameObject.SetActive(true);
            btnSetting.gameObject.SetActive(true);
        }
        else
        {
            // Any scene name not matched above falls here and shows replay and settings.
            btnReplay.gameObject.SetActive(true);
            btnSetting.gameObject.SetActive(true);
            btnReGame.gameObject.SetActive(false);
            btnHome.gameObject.SetActive(false);
        }
    }
}
