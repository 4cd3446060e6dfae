/*
 * Builds each mission by hand on top of Play.Level, which leaves a GameController whose Start has
 * run. Each mission is then played with mouse drags, touches, taps or tilts, and the facts check
 * the stars, the popups and the saved data. Positions lie on the x–y plane with z at 0, and items
 * start at x -10, away from the drop area. The answer objects of the shirt, bath and eat missions
 * are filled through dynamic, so one setup serves all three. The last fact checks how closing a
 * mission popup either resumes the level or ends it and saves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MissionTests
{
    static Vector3 At(float x, float y)
    {
        return new Vector3(x, y, 0);
    }

    /// <summary>
    /// Items are child colliders of the mission root, placed where the drags pick them up.
    /// </summary>
    static GameObject Item(string name, GameObject root, Vector3 position)
    {
        BoxCollider2D item = Scenes.Child<BoxCollider2D>(name, root);
        item.transform.position = position;
        return item.gameObject;
    }

    // The drop area, wider than tall, at (10, 0).
    static GameObject Area()
    {
        GameObject area = new GameObject("Area");
        area.transform.position = At(10, 0);
        // Unity's Bounds takes a centre and a size, so the area spans x 5.5 to 14.5 and y -1 to 1:
        // a drop at (10, 0) lands inside, and one at (10, 3) misses.
        area.AddComponent<SpriteRenderer>().bounds = new Bounds(At(10, 0), At(9, 2));
        return area;
    }

    // A mission's hidden answer button with its BtnSystem, its popup and the grade pictures.
    static void Answer(dynamic sysAns, GameObject root)
    {
        // Dynamic lets this one helper fill SysAns, SysAnsBath and SysAnsEat, which share these
        // member names.
        GameObject btn = new GameObject("BtnAns");
        btn.SetActive(false);
        sysAns.btnAns = btn;
        sysAns.sysBtn = btn.AddComponent<BtnSystem>();
        sysAns.iconNotComplete = new GameObject("IconNotComplete");
        GameObject popup = new GameObject("PopupMiss");
        popup.SetActive(false);
        sysAns.popupMiss = popup;
        sysAns.imgRenderPopup = Scenes.Child<Image>("ImgPopup", popup);
        // Four grade pictures, indexed in the asserts by stars 0 to 3.
        sysAns.imgPopup = Play.Sprites(4);
    }

    static void Drag(Vector3 from, Vector3 to)
    {
        // A drag is one frame with button 0 held at from, then one frame released at to, with no
        // move frames in between.
        Input.mousePosition = from;
        Input.SetMouseButton(0, true);
        Play.For(Play.Frame);
        Input.mousePosition = to;
        Input.SetMouseButton(0, false);
        Play.For(Play.Frame);
    }

    // The level hands itself to DataCenter, replays and goes home.
    [Fact]
    public void LevelSetUpHandsOnAndReloads()
    {
        // Set before Level, which runs Fresh and the GameController's Start; afterwards stGame is
        // expected to be 0 and tmpStar all -1, whatever they held here.
        DataCenter.stGame = 3;
        DataCenter.tmpStar = new int[] { 2, 2, 2 };
        GameController game = Play.Level(2, 3);
        Assert.Same(game, DataCenter.gameCtr);
        Assert.Same(game.plyCtr, DataCenter.plyCtr);
        Assert.Same(game.plyObj, DataCenter.plyObj);
        Assert.Equal(3, DataCenter.countMiss);
        Assert.Equal(0, DataCenter.stGame);
        Assert.Equal(new int[] { -1, -1, -1 }, DataCenter.tmpStar);
        // OnHome reaches Menu and OnRePlay reloads E4_Lv2, the scene for lv 2, each within one
        // frame.
        game.OnHome();
        Play.For(Play.Frame);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        game.OnRePlay();
        Play.For(Play.Frame);
        Assert.Equal("E4_Lv2", SceneManager.GetActiveScene().name);
    }

    // Items dragged in and out of the bag by mouse and touch, then the answer scored.
    [Fact]
    public void ShirtMissionDragsAndScores()
    {
        // Level 1 with two missions, so answering this one leaves countMiss at 1.
        Play.Level(1, 2);
        GameObject root = new GameObject("MissShirt");
        MissionShirt shirt = Scenes.Child<MissionShirt>("MissionShirt", root);
        // Items sit at x -10 with y 6, 3, 0 and -3; the first three are the right answers in
        // sysAns, and the hat is not.
        shirt.items = new GameObject[] { Item("Shirt", root, At(-10, 6)), Item("Pants", root, At(-10, 3)), Item("Socks", root, At(-10, 0)), Item("Hat", root, At(-10, -3)) };
        shirt.bag = Area();
        shirt.posAns = new Transform[] { new GameObject("Pos0").transform, new GameObject("Pos1").transform, new GameObject("Pos2").transform };
        for (int i = 0; i < 3; i++)
        {
            // Answer slots at x 7, 10 and 13 with y 0, inside the bag.
            shirt.posAns[i].position = At(7 + 3 * i, 0);
        }
        shirt.sysAns = new SysAns { itemTrue1 = shirt.items[0], itemTrue2 = shirt.items[1], itemTrue3 = shirt.items[2], missShirt = root };
        Answer(shirt.sysAns, root);
        Play.For(Play.Frame);

        // Dropped in the bag, the shirt moves to the first slot at x 7 and reveals the answer
        // button.
        Drag(At(-10, 6), At(10, 0));
        Assert.Equal(7, shirt.items[0].transform.position.x);
        Assert.True(shirt.sysAns.btnAns.activeSelf);
        // The hat goes in by touch, Began at its place and Ended on the bag, one frame each, and
        // lands on the slot at x 13.
        Input.touches = new Touch[] { new Touch { position = At(-10, -3), phase = TouchPhase.Began } };
        Play.For(Play.Frame);
        Input.touches = new Touch[] { new Touch { position = At(10, 0), phase = TouchPhase.Ended } };
        Play.For(Play.Frame);
        // Cleared so the Ended touch is not read again in later frames.
        Input.touches = new Touch[0];
        Assert.Equal(13, shirt.items[3].transform.position.x);
        // Dragged out to (0, -8), the shirt returns to its start; ToString compares the whole
        // position.
        Drag(At(7, 0), At(0, -8));
        Assert.Equal(At(-10, 6).ToString(), shirt.items[0].transform.position.ToString());
        // Dropped at (10, 3), above the bag, the pants go back to (-10, 3); dropped at (10, 0),
        // they take the freed slot at x 7.
        Drag(At(-10, 3), At(10, 3));
        Assert.Equal(At(-10, 3).ToString(), shirt.items[1].transform.position.ToString());
        Drag(At(-10, 3), At(10, 0));
        Assert.Equal(7, shirt.items[1].transform.position.x);

        // With the pants (right) and the hat (wrong) in the bag, the mission is expected to give 1
        // star in tmpStar[0], show grade picture 1 in its popup and hide both its root and the
        // not-complete icon.
        shirt.sysAns.sysBtn.OnClickBtn();
        Play.For(0.1f);
        Assert.Equal(1, DataCenter.tmpStar[0]);
        Assert.True(shirt.sysAns.popupMiss.activeSelf);
        Assert.Same(shirt.sysAns.imgPopup[1], shirt.sysAns.imgRenderPopup.sprite);
        Assert.Equal(1, DataCenter.countMiss);
        Assert.False(root.activeSelf || shirt.sysAns.iconNotComplete.activeSelf);
    }

    // Items dropped on the area play their animation and give stars; one beside it goes back.
    [Fact]
    public void BathMissionAnimatesAndScores()
    {
        // Two missions again; the bath writes its stars to tmpStar[1].
        Play.Level(1, 2);
        GameObject root = new GameObject("MissAll");
        MisssionBath bath = Scenes.Child<MisssionBath>("MissionBath", root);
        bath.items = new GameObject[] { Item("Soap", root, At(-10, 3)), Item("Brush", root, At(-10, 0)), Item("Towel", root, At(-10, -3)) };
        bath.areaAns = Area();
        bath.imgRenderBg = new GameObject("Bg").AddComponent<SpriteRenderer>();
        bath.imgDefault = new Sprite();
        // Two pictures per item animation with aniRate 0.1 s; after timeWait (1 s) the background
        // is expected back on imgDefault.
        bath.imgAni1 = Play.Sprites(2);
        bath.imgAni2 = Play.Sprites(2);
        bath.imgAni3 = Play.Sprites(2);
        bath.aniRate = 0.1f;
        bath.timeWait = 1f;
        bath.sysAns = new SysAnsBath { missAll = root };
        Answer(bath.sysAns, root);
        Play.For(Play.Frame);

        // Dropped above the area, the brush returns and the answer button stays hidden; dropped
        // inside, the brush disappears and the button shows.
        Drag(At(-10, 0), At(10, 3));
        Assert.Equal(At(-10, 0).ToString(), bath.items[1].transform.position.ToString());
        Assert.False(bath.sysAns.btnAns.activeSelf);
        Drag(At(-10, 0), At(10, 0));
        Assert.False(bath.items[1].activeSelf);
        Assert.True(bath.sysAns.btnAns.activeSelf);
        // 0.3 s after the drop the background shows a picture of imgAni2, since the brush is
        // items[1]; by 1.1 s, past timeWait, it is back to imgDefault.
        Play.For(0.3f);
        Assert.Contains(bath.imgRenderBg.sprite, bath.imgAni2);
        Play.For(0.8f);
        Assert.Same(bath.imgDefault, bath.imgRenderBg.sprite);
        // The soap makes two items given, for which 2 stars and grade picture 2 are expected.
        Drag(At(-10, 3), At(10, 0));

        bath.sysAns.sysBtn.OnClickBtn();
        Play.For(0.1f);
        Assert.Equal(2, DataCenter.tmpStar[1]);
        Assert.Same(bath.sysAns.imgPopup[2], bath.sysAns.imgRenderPopup.sprite);
        Assert.True(bath.sysAns.popupMiss.activeSelf);
        Assert.Equal(1, DataCenter.countMiss);
        Assert.False(root.activeSelf);
    }

    /// <summary>
    /// Level 2 with two missions, ten hidden dots, three people of whom only the first shows, ten
    /// rice pictures and three speech pictures.
    /// </summary>
    static MisssionEat Eat()
    {
        Play.Level(2, 2);
        GameObject root = new GameObject("MissAll");
        MisssionEat eat = Scenes.Child<MisssionEat>("MissionEat", root);
        eat.dot = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            eat.dot[i] = new GameObject("Dot" + i);
            eat.dot[i].SetActive(false);
        }
        eat.People = new GameObject[] { new GameObject("People0"), new GameObject("People1"), new GameObject("People2") };
        eat.People[1].SetActive(false);
        eat.People[2].SetActive(false);
        eat.ClickBtn = Scenes.Child<Image>("BtnTap", root).gameObject;
        eat.btnChat = new GameObject("Chat");
        eat.btnChat.AddComponent<SpriteRenderer>();
        eat.rice = Play.Sprites(10);
        eat.chat = Play.Sprites(3);
        eat.sysAns = new SysAnsEat { missAll = root };
        Answer(eat.sysAns, root);
        Play.For(Play.Frame);
        return eat;
    }

    /// <summary>
    /// Calls Click directly, with no frames between taps.
    /// </summary>
    static void Tap(MisssionEat eat, int times)
    {
        for (int i = 0; i < times; i++)
        {
            eat.Click();
        }
    }

    // Each tap moves the plate, the dot, the people and the speech on.
    [Fact]
    public void EatMissionMovesOnWithTaps()
    {
        MisssionEat eat = Eat();
        // Running tap totals in this fact are 1, 4, 7, 8 and 10; one tap shows rice[1] and dot[1]
        // and reveals the answer button.
        Tap(eat, 1);
        Assert.Same(eat.rice[1], eat.ClickBtn.GetComponent<Image>().sprite);
        Assert.True(eat.dot[1].activeSelf && eat.sysAns.btnAns.activeSelf);
        Assert.False(eat.dot[0].activeSelf);
        // After four taps the second person replaces the first and the speech moves to chat[1].
        Tap(eat, 3);
        Assert.True(eat.People[1].activeSelf && eat.dot[4].activeSelf);
        Assert.False(eat.People[0].activeSelf);
        Assert.Same(eat.chat[1], eat.btnChat.GetComponent<SpriteRenderer>().sprite);
        Tap(eat, 3);
        // By seven taps the phone has vibrated at least once and the speech is chat[2]; at eight
        // the third person and dot[7] show.
        Assert.True(Handheld.vibrateCount > 0);
        Assert.Same(eat.chat[2], eat.btnChat.GetComponent<SpriteRenderer>().sprite);
        Tap(eat, 1);
        Assert.True(eat.People[2].activeSelf && eat.dot[7].activeSelf);
        Tap(eat, 2);
        // After ten taps the plate reaches its last picture, rice[9], and the tap button hides;
        // OnAns then gives 0 stars, matching the table in the next fact.
        Assert.Same(eat.rice[9], eat.ClickBtn.GetComponent<Image>().sprite);
        Assert.False(eat.ClickBtn.activeSelf);

        eat.OnAns();
        Assert.Same(eat.sysAns.imgPopup[0], eat.sysAns.imgRenderPopup.sprite);
        Assert.True(eat.sysAns.popupMiss.activeSelf);
        Assert.False(eat.sysAns.missAll.activeSelf);
        Assert.Equal(1, DataCenter.countMiss);
    }

    // The eat mission's stars by the number of taps, shown, kept and saved.
    [Fact]
    public void EatStarsFollowTaps()
    {
        // Read as stars[taps - 1]: one tap gives 0, four to seven give 3, eight gives 2 and ten
        // gives 0.
        int[] stars = { 0, 1, 2, 3, 3, 3, 3, 2, 1, 0 };
        for (int taps = 1; taps <= 10; taps++)
        {
            MisssionEat eat = Eat();
            Tap(eat, taps);
            eat.OnAns();
            Assert.Same(eat.sysAns.imgPopup[stars[taps - 1]], eat.sysAns.imgRenderPopup.sprite);
            Assert.Equal(stars[taps - 1], DataCenter.tmpStar[1]);
            // Overwriting the in-memory value and reloading shows that OnAns saved the stars, in
            // row 2 (the level) and column 1 (this mission).
            DataCenter.lvMisStar[2, 1] = -1;
            DataCenter.OnLoad();
            Assert.Equal(stars[taps - 1], DataCenter.lvMisStar[2, 1]);
        }
    }

    // Eggs fall after startWait, the tilted basket catches four and the mission records its star.
    [Fact]
    public void EggGameCatchesFourEggs()
    {
        // Level 3 with one mission, so finishing it brings countMiss to 0.
        Play.Level(3, 1);
        GameObject root = new GameObject("MissAll");
        GameObject game = Scenes.Child<Transform>("Game", root).gameObject;
        // The egg template is tagged Egg and parked at x -100, far from the basket at x 0 and its
        // 14-wide collider.
        BoxCollider2D egg = new GameObject("Egg") { tag = "Egg" }.AddComponent<BoxCollider2D>();
        egg.transform.position = At(-100, 0);
        ControlEggGame drop = Scenes.Child<ControlEggGame>("EggDrop", game);
        drop.Egg = egg.gameObject;
        drop.EggCount = 1;
        // startWait 2 s: no clone is expected before it, as checked at 1.9 s.
        drop.startWait = 2f;
        drop.spawnWait = 3f;
        drop.spawnValues = At(0, 5);
        GameEgg basket = Scenes.Child<GameEgg>("Basket", game);
        basket.transform.position = At(0, 5);
        basket.gameObject.AddComponent<SpriteRenderer>();
        basket.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(14, 1);
        basket.speed = 10f;
        basket.scoreValus = 1;
        basket.scoreText = Scenes.Child<Text>("Score", game);
        basket.box = Play.Sprites(5);
        basket.number = new GameObject("Number");
        basket.number.AddComponent<SpriteRenderer>();
        basket.numberSprite = Play.Sprites(5);
        basket.game = game;
        MissionEgg mission = Scenes.Child<MissionEgg>("MissionEgg", root);
        mission.button1 = new GameObject("Button1");
        mission.button2 = new GameObject("Button2");
        mission.button3 = new GameObject("Button3");
        mission.setFalse = new GameObject("Choose");
        mission.iconNotComplete = new GameObject("IconNotComplete");
        mission.popupMiss = new GameObject("PopupMiss");
        mission.popupMiss.SetActive(false);
        mission.imgRenderPopup = Scenes.Child<Image>("ImgPopup", mission.popupMiss);
        mission.imgPopup = Play.Sprites(4);
        mission.missAll = root;
        Play.For(Play.Frame);
        mission.buttonClick(mission.button2);

        // 1.9 s is 95 frames, still short of startWait.
        Play.For(1.9f);
        Assert.True(GameObject.Find("Egg(Clone)") == null);
        Play.Until(() => GameObject.Find("Egg(Clone)") != null);
        GameObject first = GameObject.Find("Egg(Clone)");
        // The first clone is expected at y 5, the basket's height, somewhere between x 18 and 30.
        Assert.InRange(first.transform.position.x, 18f, 30f);
        Assert.Equal(5, first.transform.position.y);
        // Tilting right moves the basket (speed 10) towards the egg; the catch is expected to play
        // sfx13, destroy the egg and move the box and number pictures to index 1.
        Input.acceleration = At(1, 0);
        Play.Until(() => basket.score == 1);
        Assert.Equal("sfx13", Play.Audio().sfxSource.playedOneShots[0].name);
        // A destroyed egg compares equal to null, as a destroyed Unity Object does.
        Assert.True(first == null);
        Assert.Same(basket.box[1], basket.GetComponent<SpriteRenderer>().sprite);
        Assert.Same(basket.numberSprite[1], basket.number.GetComponent<SpriteRenderer>().sprite);
        Play.Until(() => basket.transform.position.x >= 24);
        // Tilt stops once the basket is at x 24 or more; the remaining three catches are expected
        // with no tilt.
        Input.acceleration = At(0, 0);

        Play.Until(() => !game.activeSelf);
        Assert.Equal(4, basket.score);
        // Four eggs caught after the second choice give 2 stars for mission 1 of level 3, and the
        // reload shows they were saved.
        Assert.Equal(2, DataCenter.tmpStar[1]);
        Assert.Equal(0, DataCenter.countMiss);
        Assert.True(mission.popupMiss.activeSelf);
        DataCenter.OnLoad();
        Assert.Equal(2, DataCenter.lvMisStar[3, 1]);
    }

    // Closing the mission popup resumes play, or after the last mission ends the level.
    [Fact]
    public void ClosingMissionPopupResumesOrEndsLevel()
    {
        GameController game = Play.Level(1, 2);
        BtnClosePopup close = new GameObject("BtnClose").AddComponent<BtnClosePopup>();
        close.popup = new GameObject("PopupMiss");
        // Forcing countMiss to 1 means one mission is left, so closing resumes play: stGame 0, the
        // controls back and the popup hidden.
        DataCenter.countMiss = 1;
        DataCenter.stGame = 3;
        game.uiControl.SetActive(false);
        close.OnClossPopupMiss();
        Assert.Equal(0, DataCenter.stGame);
        Assert.True(game.uiControl.activeSelf);
        Assert.False(close.popup.activeSelf);

        // With no mission left, closing ends the level: the win popup shows, stGame becomes 3 and
        // the two star images follow tmpStar[0] and tmpStar[1], 2 and 3.
        DataCenter.countMiss = 0;
        DataCenter.idLvActive = 1;
        DataCenter.tmpStar = new int[] { 2, 3, -1 };
        close.popup.SetActive(true);
        close.OnClossPopupMiss();
        Assert.True(game.popupWin.activeSelf);
        Assert.False(game.uiControl.activeSelf || close.popup.activeSelf);
        Assert.Equal(3, DataCenter.stGame);
        Assert.Same(game.sprStar[2], game.imgStar[0].sprite);
        Assert.Same(game.sprStar[3], game.imgStar[1].sprite);
        DataCenter.OnLoad();
        // Progress moves from 1 to 2 because level 1 was the current one, and both missions' stars
        // are saved in row 1.
        Assert.Equal(2, DataCenter.idLvActive);
        Assert.Equal(2, DataCenter.lvMisStar[1, 0]);
        Assert.Equal(3, DataCenter.lvMisStar[1, 1]);

        // Ending level 1 again with progress 4 leaves the progress at 4.
        DataCenter.idLvActive = 4;
        close.OnClossPopupMiss();
        Assert.Equal(4, DataCenter.idLvActive);
    }
}
