using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests
{
    // Scene First goes to the story with no progress, to the Menu once progress is saved.
    [Fact]
    public void FirstSceneFollowsSavedProgress()
    {
        Play.Fresh();
        SceneManager.sceneLoaded += Scenes.OnLoaded;
        SceneManager.LoadScene("First");
        Play.For(0.1f);
        Assert.Equal("Pre_Story1", SceneManager.GetActiveScene().name);

        DataCenter.idLvActive = 1;
        DataCenter.OnSave();
        DataCenter.idLvActive = 0;
        SceneManager.LoadScene("First");
        Play.For(0.1f);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }
}
