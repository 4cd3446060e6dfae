/*
 * Stores the chosen map number and hands it to the LoadControl on LoadSceneController to start
 * loading.
 */
using UnityEngine;

public class ClickCheck : MonoBehaviour
{
    public int map;
    public static ClickCheck instance;

    private void Awake()
    {
        instance = this;
    }

    public void ClickLoad(int num)
    {
        map = num;
        GameObject.Find("LoadSceneController").GetComponent<LoadControl>().NextScene(map);
    }
}
