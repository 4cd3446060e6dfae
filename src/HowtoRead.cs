using UnityEngine;
using UnityEngine.SceneManagement;

public class HowtoRead : MonoBehaviour {
    public float time;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        time -= Time.deltaTime;
        if(time <=0.0f)
        {
            SceneManager.LoadScene("Book");
        }
	}
}
