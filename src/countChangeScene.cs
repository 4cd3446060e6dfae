using UnityEngine;
using UnityEngine.SceneManagement;

public class countChangeScene : MonoBehaviour {
    public float time;
    public string sceneName;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        time -= Time.deltaTime;
        if(time <= 2){
			SceneManager.LoadScene (sceneName);
		}
	}
}
