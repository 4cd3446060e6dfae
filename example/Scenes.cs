/*
 * The objects of the scenes that the start opens, as the editor's scene files hold them (there are
 * no scene files here): "First", which picks where the game goes, and "Menu" with its level
 * buttons and popups, the loading screen and the sound. Pictures and sounds are blank placeholders.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Program subscribes this to SceneManager.sceneLoaded, so each load of "First" or "Menu"
    /// builds that scene's objects afresh. Any other scene name builds nothing, and the load mode
    /// is ignored.
    /// </summary>
    public static void OnLoaded(Scene scene, LoadSceneMode mode)
    {
        if (scene.name == "First")
        {
            First();
        }
        else if (scene.name == "Menu")
        {
            Menu();
        }
    }

    public static AutoCheckActive First()
    {
        AutoCheckActive check = new GameObject("AutoCheckActive").AddComponent<AutoCheckActive>();
        check.scenceName1 = "Menu";
        check.scenceName2 = "Pre_Story1";
        check.idActive = 0;
        return check;
    }

    public static MenuController Menu()
    {
        // The controller is made before the popups because each popup keeps a reference to it in
        // mnuCtr.
        MenuController menu = new GameObject("MenuController").AddComponent<MenuController>();
        // Each of the three arrays sized 5 gets one slot per level index, 0 to 4, filled by the
        // loop below. That matches the five map names given to LoadControl further down.
        menu.btnLv = new GameObject[5];
        menu.popupLv = new GameObject[5];
        menu.sprBtnLvDis = new Sprite[5];
        menu.sprStar = new Sprite[4];
        for (int i = 0; i < menu.sprStar.Length; i++)
        {
            menu.sprStar[i] = new Sprite { name = "Star" + i };
        }
        for (int i = 0; i < 5; i++)
        {
            // Program looks up the names BtnLv0 to BtnLv4 with GameObject.Find to print which
            // levels can be pressed, so renaming them empties that printout.
            menu.btnLv[i] = new GameObject("BtnLv" + i);
            menu.btnLv[i].AddComponent<Button>();
            menu.btnLv[i].AddComponent<Image>();
            menu.sprBtnLvDis[i] = new Sprite { name = "BtnLvDis" + i };
            PopupMenuLv popup = new GameObject("PopupLv" + i).AddComponent<PopupMenuLv>();
            popup.mnuCtr = menu;
            popup.lv = i;
            // Level 4's popup, the post-test's, has no star icons: its saved slot holds the raw score.
            popup.imgIconStar = i == 4 ? new Image[0] : new Image[] { Child<Image>("IconStar1", popup.gameObject), Child<Image>("IconStar2", popup.gameObject) };
            // GameObject.Find and activeInHierarchy skip inactive objects, so a hidden popup and
            // its star icons get no Awake or Update until something switches the popup on.
            popup.gameObject.SetActive(false);
            menu.popupLv[i] = popup.gameObject;
        }
        menu.Book = new GameObject("Book");
        menu.btnCap = new GameObject("BtnCap");
        menu.TapCap = new GameObject("TapCap");
        menu.btnCap.SetActive(false);
        menu.TapCap.SetActive(false);
        new GameObject("ClickCheck").AddComponent<ClickCheck>();

        // The LoadSceneController object is made in the Menu scene only, so no loading screen
        // exists while "First" is open.
        LoadControl load = new GameObject("LoadSceneController").AddComponent<LoadControl>();
        load.mapName = new string[] { "E4_Lv0", "E4_Lv1", "E4_Lv2", "E4_Lv3", "E4_Lv4" };
        // The slider and the percent text hang under the canvas, so hiding the canvas also makes
        // them inactive in the hierarchy.
        load.mainUI = Child<Canvas>("LoadCanvas", load.gameObject);
        load.slide = Child<Slider>("LoadSlider", load.mainUI.gameObject);
        load.per = Child<Text>("LoadPercent", load.mainUI.gameObject);
        load.time = 1f;
        load.mainUI.gameObject.SetActive(false);
        // The audio objects are built as part of the Menu scene, and the component returned here
        // is not kept.
        AudioController();
        return menu;
    }

    public static AudioControl AudioController()
    {
        AudioControl audio = new GameObject("AudioController").AddComponent<AudioControl>();
        audio.sfxSlide = Child<Slider>("SfxSlider", audio.gameObject);
        audio.bgmSlide = Child<Slider>("BgmSlider", audio.gameObject);
        audio.sfxSlide.value = 100;
        audio.bgmSlide.value = 100;
        // The two AudioSource components share one object, so GetComponent<AudioSource>() on it
        // finds the first one added, sfxSource.
        audio.sfxSource = audio.gameObject.AddComponent<AudioSource>();
        audio.bgmSource = audio.gameObject.AddComponent<AudioSource>();
        audio.bgm = new AudioClip[3];
        audio.sfx = new AudioClip[13];
        for (int i = 0; i < audio.bgm.Length; i++)
        {
            // Names count from one while indices count from zero: bgm[0] is "bgm1", and sfx[12] is
            // "sfx13".
            audio.bgm[i] = new AudioClip { name = "bgm" + (i + 1) };
        }
        for (int i = 0; i < audio.sfx.Length; i++)
        {
            audio.sfx[i] = new AudioClip { name = "sfx" + (i + 1) };
        }
        return audio;
    }

    // A new object held by parent, carrying one component.
    public static T Child<T>(string name, GameObject parent) where T : Component, new()
    {
        GameObject go = new GameObject(name);
        // Setting the parent makes the child inactive in the hierarchy whenever the parent is,
        // which the hidden popups and the load canvas rely on.
        go.transform.parent = parent.transform;
        return go.AddComponent<T>();
    }
}
