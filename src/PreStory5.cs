/*
 * On start, turns the player and the UI back on, so this scene opens ready for play.
 */
using UnityEngine;

public class PreStory5 : MonoBehaviour
{
    public GameObject myUI;
    public GameObject player;
    // Use this for initialization
    void Start()
    {
        player.gameObject.SetActive(true);
        myUI.gameObject.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
