/*
 * Starts the game as the engine would: opens the scene "First", plays its frames, and prints the
 * scene the game went to and, in the Menu, which level buttons can be pressed. Progress saved by
 * earlier runs (PlayerPrefs.json) is read back.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

SceneManager.sceneLoaded += Scenes.OnLoaded;
SceneManager.LoadScene("First");
for (int i = 0; i < 10; i++)
{
    Engine.PlayFrame(1f / 30);
}
Console.WriteLine("ฉากที่เปิด: " + SceneManager.GetActiveScene().name);
for (int i = 0; i < 5; i++)
{
    GameObject btn = GameObject.Find("BtnLv" + i);
    if (btn != null)
    {
        Console.WriteLine("ด่าน " + i + ": " + (btn.GetComponent<Button>().interactable ? "กดได้" : "กดไม่ได้"));
    }
}
