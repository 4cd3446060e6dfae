/*
 * Loads a level asynchronously while showing a progress UI. NextScene takes a 1-based map number
 * and starts loading mapName[sc-1] with activation held back. From then on, Update refreshes the
 * slider and percent text and checks for completion.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadControl : MonoBehaviour
{

    public string[] mapName;
    public bool AlrStartLoad;
    AsyncOperation map;
    public Canvas mainUI;
    public Slider slide;
    public Text per;
    public Button but;
    public float time;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (AlrStartLoad)
        {
            Loading();
        }

    }

    public void NextScene(int sc)
    {
        mainUI.gameObject.SetActive(true);
        map = SceneManager.LoadSceneAsync(mapName[sc - 1]);
        map.allowSceneActivation = false;
        AlrStartLoad = true; 
    }
    void Loading()
    {
        chkFinish();
        calProgress();
        calPercent();

    }

    void calProgress()
    {
        // Progress is scaled to 0–100 and then 10 is added, so 0.5 shows 60 and 0.9 shows 100.
        float loader = map.progress * 100 + 10;
        slide.value = loader;
    }

    void calPercent()
    {
        float loader = map.progress * 100 + 10;
        string tmp = System.Math.Round(loader, 2).ToString();
        per.text = "กำลังโหลด "+tmp + "%";
    }

    void chkFinish()
    {
        // Waits for progress to equal 0.9, then counts down time before allowing scene activation.
        if (map.progress == 0.9f)
        {
            time -= Time.deltaTime;
            if (time <= 0.0f)
            {
                gotoNextScene();
            }
        }
    }

    public void gotoNextScene()
    {
        map.allowSceneActivation = true;
    }
}
