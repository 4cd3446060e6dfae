// Plays the game's frames for the tests, which share the engine's static state and so run one by one.
using System;
using UnityEngine;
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
}
