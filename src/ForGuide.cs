using UnityEngine;

public class ForGuide : MonoBehaviour {
    public GameObject guide;
    public float time;
    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
        time -= Time.deltaTime;
        if (time <= 0.0f)
        {
            guide.gameObject.SetActive(false);
            time = 0.0f;
        }
           
    }
}
