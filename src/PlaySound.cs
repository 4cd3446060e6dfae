/*
 * On start, looks up the scene's AudioController and plays track song: through playBGM with true
 * when bgm is set, otherwise through playSFXCustom.
 */
using UnityEngine;

public class PlaySound : MonoBehaviour {

    public int song;
    public bool bgm = true;

	// Use this for initialization
	void Start () {
        if (bgm)
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playBGM(song, true);
        }
        else
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playSFXCustom(song);
        }
        
    }
	
	// Update is called once per frame
	void Update () {
        
	}
}
