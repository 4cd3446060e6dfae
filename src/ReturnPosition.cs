using UnityEngine;

public class ReturnPosition : MonoBehaviour {

	public float forX;
    public float ForY;
    public float time;
    public GameObject box;
    
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		time -= Time.deltaTime;
        if(time <= 0){
            box.transform.position = new Vector3 (forX , ForY , 0);
            time = 5;
        }
    }
}
