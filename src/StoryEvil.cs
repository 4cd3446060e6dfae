/*
 * Clickk swaps story panels by showing nextStory and hiding nowStory in one call; Start and Update
 * do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StoryEvil : MonoBehaviour
{

    public GameObject nowStory;
    public GameObject nextStory;

    // Use this for initialization
    void Start()
    {
        

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void Clickk()
    {
        nextStory.gameObject.SetActive(true);
        nowStory.gameObject.SetActive(false);
    }
}
