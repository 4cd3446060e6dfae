using UnityEngine;
using UnityEngine.SceneManagement;

public class Load : MonoBehaviour {
    public float time;
    public string sceneName;

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        time -= Time.deltaTime;
        if (time <= 2.0f)
        {
            SceneManager.LoadScene(sceneName);
        }
    }
}
