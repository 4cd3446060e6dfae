using UnityEngine;

public class SelectSound : MonoBehaviour {

    public int song;
    public bool bgm = true;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void Click(){
		Debug.Log("click");
        if(bgm){
            GameObject.Find("AudioController").GetComponent<AudioControl>().playBGM(song,true);
        }else{
            GameObject.Find("AudioController").GetComponent<AudioControl>().playSFXCustom(song);
        }
    }
}
