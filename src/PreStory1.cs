/*
 * Hides the next panel, the UI and the player on start, then counts time down each frame. Once
 * time reaches 1 or less it shows the next panel and hides the current one, and it repeats that
 * each following frame.
 */
using UnityEngine;

public class PreStory1 : MonoBehaviour {
    public float time;
    public GameObject UI;
    public GameObject player;
    public GameObject nowStory;
    public GameObject nextStory;

    // Use this for initialization
    void Start()
    {
        nextStory.gameObject.SetActive(false);
        UI.gameObject.SetActive(false);
        player.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        time -= Time.deltaTime;

        if (time <= 1)
        {
            nextStory.gameObject.SetActive(true);
            nowStory.gameObject.SetActive(false);
        }
    }
}
