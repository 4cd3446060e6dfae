// Plays the game's frames for the tests, which share the engine's static state and so run one by one.
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    public const float Frame = 0.02f;

    // An empty engine and no saved progress, as on a new phone.
    public static void Fresh()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        DataCenter.OnLoad();
    }

    public static void For(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Frame); i++)
        {
            Engine.PlayFrame(Frame);
        }
    }

    // Plays frames until done holds, for 30 seconds at the most.
    public static void Until(Func<bool> done)
    {
        for (int i = 0; i < 1500 && !done(); i++)
        {
            Engine.PlayFrame(Frame);
        }
        Assert.True(done());
    }

    // The scene's AudioController, which keeps what it played.
    public static AudioControl Audio()
    {
        return GameObject.Find("AudioController").GetComponent<AudioControl>();
    }

    public static Sprite[] Sprites(int count)
    {
        Sprite[] sprites = new Sprite[count];
        for (int i = 0; i < count; i++)
        {
            sprites[i] = new Sprite { name = "Sprite" + i };
        }
        return sprites;
    }

    // A level as its scene holds it: the camera, the player, the sound and the GameController,
    // whose Start has run.
    public static GameController Level(int lv, int countMiss)
    {
        Fresh();
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        Scenes.AudioController();
        GameController game = new GameObject("GameController").AddComponent<GameController>();
        game.gameCtr = game;
        game.lv = lv;
        game.countMiss = countMiss;
        game.plyObj = new GameObject("Player");
        game.plyObj.AddComponent<BoxCollider2D>();
        game.plyCtr = game.plyObj.AddComponent<PlayerController>();
        game.uiControl = new GameObject("UIControl");
        game.popupWin = new GameObject("PopupWin");
        game.popupWin.SetActive(false);
        game.imgStar = new Image[] { Scenes.Child<Image>("Star1", game.popupWin), Scenes.Child<Image>("Star2", game.popupWin) };
        game.sprStar = Sprites(4);
        For(Frame);
        return game;
    }
}
