/*
 * Drives the menu scene through xUnit facts, each starting from an empty engine and a wiped save
 * through Play. Most facts write progress or stars into DataCenter and save them, load a scene by
 * name, and play a few 0.02 s frames before reading what the controllers show. A scene switch
 * shows only after frames are played, so each LoadScene or button press is followed by Play.For or
 * Play.Until before the scene name is checked. The facts cover locked level buttons, level popups,
 * the loading screen, the guide that follows progress and the button bar rebuilt on each scene
 * load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Returns the MenuController of a freshly loaded menu with the given progress saved; every
    /// call starts over from Play.Fresh, so calls within one fact share nothing.
    /// </summary>
    static MenuController OpenMenu(int progress)
    {
        Play.Fresh();
        DataCenter.idLvActive = progress;
        DataCenter.OnSave();
        // With the in-memory value zeroed after saving, the checks that follow only pass if the
        // menu reads the progress back from the save.
        DataCenter.idLvActive = 0;
        // This handler runs when the Menu scene opens, before the MenuController is looked up
        // below.
        SceneManager.sceneLoaded += Scenes.OnLoaded;
        SceneManager.LoadScene("Menu");
        // Two 0.02 s frames, after which the menu is expected to be built.
        Play.For(0.04f);
        return GameObject.Find("MenuController").GetComponent<MenuController>();
    }

    // Buttons past the saved progress are locked; book, cap button and tab by progress.
    [Fact]
    public void MenuLocksLevelsPastProgress()
    {
        MenuController menu = OpenMenu(2);
        // With progress 2, buttons 0, 1 and 2 are unlocked and carry no sprite (null), while 3 and
        // 4 show their disabled sprite.
        for (int i = 0; i < 5; i++)
        {
            Assert.Equal(i <= 2, menu.btnLv[i].GetComponent<Button>().interactable);
            Assert.Equal(i <= 2 ? null : menu.sprBtnLvDis[i], menu.btnLv[i].GetComponent<Image>().sprite);
        }
        Assert.True(menu.Book.activeSelf);
        Assert.False(menu.btnCap.activeSelf);

        // Progress 0 hides the book; 5 shows both the cap button and its tab; 6 keeps the button
        // but hides the tab.
        menu = OpenMenu(0);
        Assert.False(menu.Book.activeSelf);
        menu = OpenMenu(5);
        Assert.True(menu.btnCap.activeSelf && menu.TapCap.activeSelf);
        menu = OpenMenu(6);
        Assert.True(menu.btnCap.activeSelf);
        Assert.False(menu.TapCap.activeSelf);
    }

    // The current level goes through the loading screen; a finished one opens its popup.
    [Fact]
    public void LevelButtonsLoadOrOpenPopup()
    {
        MenuController menu = OpenMenu(2);
        // At progress 2, level 2 is the current level, so its button goes through the loading
        // screen rather than a popup; Until allows up to 1500 frames for E4_Lv2 to open.
        menu.OnOpenPopup(2);
        Play.Until(() => SceneManager.GetActiveScene().name == "E4_Lv2");

        // Level 1 gets 3 stars for its first mission and 2 for its second, saved so the reloaded
        // menu reads them.
        DataCenter.lvMisStar[1, 0] = 3;
        DataCenter.lvMisStar[1, 1] = 2;
        DataCenter.OnSave();
        SceneManager.LoadScene("Menu");
        Play.For(0.04f);
        menu = GameObject.Find("MenuController").GetComponent<MenuController>();
        // While popup 1 is open, asking for popup 0 leaves it closed, as the asserts below expect.
        menu.OnOpenPopup(1);
        menu.OnOpenPopup(0);
        Play.For(0.04f);
        Assert.True(menu.popupLv[1].activeSelf);
        Assert.False(menu.popupLv[0].activeSelf);
        PopupMenuLv popup = menu.popupLv[1].GetComponent<PopupMenuLv>();
        // Each star icon shows sprStar indexed by that mission's star count, here 3 and then 2.
        Assert.Same(menu.sprStar[3], popup.imgIconStar[0].sprite);
        Assert.Same(menu.sprStar[2], popup.imgIconStar[1].sprite);

        popup.OnClose();
        Assert.False(menu.popupLv[1].activeSelf);
        // Once popup 1 is closed, popup 0 opens at once, with no frame played.
        menu.OnOpenPopup(0);
        Assert.True(menu.popupLv[0].activeSelf);
        menu.popupLv[0].GetComponent<PopupMenuLv>().OnPlay();
        // OnPlay opens the level's scene within one frame, without the loading screen the current
        // level used.
        Play.For(0.02f);
        Assert.Equal("E4_Lv0", SceneManager.GetActiveScene().name);

        // After a post-test score of 8, level 4 opens its popup again and plays.
        DataCenter.lvMisStar[4, 0] = 8;
        // Progress 5 puts level 4 behind the current one, so its button is expected to open a
        // popup like a finished level.
        DataCenter.idLvActive = 5;
        DataCenter.OnSave();
        SceneManager.LoadScene("Menu");
        Play.For(0.04f);
        menu = GameObject.Find("MenuController").GetComponent<MenuController>();
        menu.OnOpenPopup(4);
        Play.For(0.04f);
        menu.popupLv[4].GetComponent<PopupMenuLv>().OnPlay();
        Play.For(0.02f);
        Assert.Equal("E4_Lv4", SceneManager.GetActiveScene().name);
    }

    // The loading screen follows the background load, then waits `time` before opening.
    [Fact]
    public void LoadingScreenShowsProgressThenWaits()
    {
        OpenMenu(0);
        // NextScene is called directly, and argument 3 is expected to end in scene E4_Lv2.
        LoadControl load = GameObject.Find("LoadSceneController").GetComponent<LoadControl>();
        load.NextScene(3);
        // The loading UI shows at once, before any frame is played.
        Assert.True(load.mainUI.gameObject.activeSelf);
        Play.For(0.04f);
        // After two frames the slider reads 35, and the label ends with the same number and a
        // percent sign.
        Assert.Equal(35, load.slide.value);
        Assert.Equal("กำลังโหลด 35%", load.per.text);
        Play.Until(() => load.slide.value == 100);
        Assert.Equal("กำลังโหลด 100%", load.per.text);
        // Forty-five frames after the slider reaches 100 the old scene is still there; ten more
        // (1.1 s in all) and the level has opened, so the wait lies between the two.
        Play.For(0.9f);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        Play.For(0.2f);
        Assert.Equal("E4_Lv2", SceneManager.GetActiveScene().name);
    }

    // The guide for the saved progress shows, and the pulsing button moves on.
    [Fact]
    public void GuideFollowsProgress()
    {
        // Progress runs from 0 to 5 over five guide pages and five pulsing buttons, so 5 is past
        // the last one.
        for (int progress = 0; progress <= 5; progress++)
        {
            Play.Fresh();
            DataCenter.idLvActive = progress;
            DataCenter.OnSave();
            // Built by hand with no scene load; every page starts hidden, and one frame later only
            // the page at the progress index should show (none at 5).
            changImgGuide guide = new GameObject("Guide").AddComponent<changImgGuide>();
            guide.guide = new GameObject[5];
            guide.AnimaBtn = new GameObject[5];
            for (int i = 0; i < 5; i++)
            {
                guide.guide[i] = new GameObject("Guide" + i);
                guide.guide[i].SetActive(false);
                guide.AnimaBtn[i] = new GameObject("AnimaBtn" + i);
            }
            Play.For(0.02f);
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(i == progress, guide.guide[i].activeSelf);
            }
            // The button of the level just passed is switched off.
            if (progress > 0)
            {
                Assert.False(guide.AnimaBtn[progress - 1].activeSelf);
            }
            // At progress 5 the check short-circuits, so AnimaBtn[5], past the end of the
            // five-element array, is never read.
            Assert.True(progress == 5 || guide.AnimaBtn[progress].activeSelf);
        }
    }

    // The button bar shows the buttons each scene calls for.
    [Fact]
    public void ButtonBarFollowsScene()
    {
        Play.Fresh();
        ForBtnReplay bar = null;
        // A scene load clears the engine before sceneLoaded runs, so this handler builds a new bar
        // each time, and the bar read below is the one for the scene just opened.
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            bar = new GameObject("BtnBar").AddComponent<ForBtnReplay>();
            bar.btnReplay = new GameObject("BtnReplay");
            bar.btnSetting = new GameObject("BtnSetting");
            bar.btnMenu = new GameObject("BtnMenu");
            bar.btnReGame = new GameObject("BtnReGame");
            bar.btnHome = new GameObject("BtnHome");
        };
        // replay, setting, menu, re-game, home; a button the branch leaves alone stays shown
        string[] scenes = { "Menu", "Book", "First", "E4_Lv3", "Pre_Story4" };
        // One digit per button, '1' meaning shown: E4_Lv3 gives 11110, all but home; Menu gives
        // 01111, all but replay.
        string[] shown = { "01111", "00100", "01000", "11110", "11100" };
        for (int i = 0; i < scenes.Length; i++)
        {
            SceneManager.LoadScene(scenes[i]);
            Play.For(0.04f);
            GameObject[] buttons = { bar.btnReplay, bar.btnSetting, bar.btnMenu, bar.btnReGame, bar.btnHome };
            for (int b = 0; b < buttons.Length; b++)
            {
                Assert.Equal(shown[i][b] == '1', buttons[b].activeSelf);
            }
        }
    }
}
