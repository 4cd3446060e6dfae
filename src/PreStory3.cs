/*
 * Hides the UI, the player and the next button on start, then counts time down each frame. The
 * button appears only once time reaches zero, so the story cannot be skipped before the delay.
 */
using UnityEngine;

public class PreStory3 : MonoBehaviour {
    public GameObject UI;
    public GameObject player;
    public GameObject nowStory;
    public GameObject nextBtn;

    public float time;

    // Use this for initialization
    void Start()
    {
        UI.gameObject.SetActive(false);
        player.gameObject.SetActive(false);
        nextBtn.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        time -= Time.deltaTime;

        if (time <= 0)
        {
            nextBtn.gameObject.SetActive(true);
        }
        
    }
}
