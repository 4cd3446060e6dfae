/*
 * Tests game scripts by building GameObjects in code, setting their public fields, advancing
 * simulated time with Play.For or Play.Until, and asserting on positions, active flags, audio
 * clips and the active scene name. Obj, Script and Key build the fixtures, and MoveTo stands in
 * for player movement by teleporting the player and letting a short slice of time run. Each test
 * starts with Play.Level or Play.Fresh. Sound checks read the shared AudioControl from
 * Play.Audio(), and scene checks read SceneManager's active scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class WorldTests
{
    /// <summary>
    /// Every object it makes sits at z 0, so positions compared as strings below end in ", 0)"
    /// unless a script changes z.
    /// </summary>
    static GameObject Obj(string name, float x = 0, float y = 0)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>
    /// The object is named after the component type, for example "TimeAll", and the new()
    /// constraint limits T to types with a public parameterless constructor.
    /// </summary>
    static T Script<T>(float x = 0, float y = 0) where T : Component, new()
    {
        return Obj(typeof(T).Name, x, y).AddComponent<T>();
    }

    // A key at x with its lock at lockX; the explosion to clone waits out of play.
    static dynamic Key<T>(float x, float lockX) where T : MonoBehaviour, new()
    {
        T key = Script<T>(x);
        key.gameObject.AddComponent<BoxCollider2D>();
        // Through dynamic, the same field names are set on KeyController and keyControl2 without a
        // shared type, so a misspelt or renamed field fails only when the test runs.
        dynamic k = key;
        k.explosion = Obj("Explosion", -100, -100);
        k.song = 3;
        k.spaceX = 1f;
        k.spaceY = 3f;
        k.targetLock = Obj("Lock", lockX).transform;
        // The open marker starts inactive so the test can see the lock switch it on.
        GameObject open = Obj("Open");
        open.SetActive(false);
        k.targetOpen = open;
        k.targetLockObj = Obj("LockObj");
        k.targetLockBtn = Obj("LockBtn");
        k.Bling = Obj("Bling");
        return k;
    }

    /// <summary>
    /// Time must pass after the teleport, or no Update or trigger has seen the new position before
    /// the asserts run.
    /// </summary>
    static void MoveTo(GameObject player, float x)
    {
        player.transform.position = new Vector3(x, 0, 0);
        Play.For(0.04f);
    }

    // The player takes the key to its lock, which opens.
    [Fact]
    public void KeysOpenTheirLocks()
    {
        GameObject player = Play.Level(1, 1).plyObj;
        dynamic key = Key<KeyController>(3, 10);
        dynamic key2 = Key<keyControl2>(-3, -10);
        key2.bgm = false;
        key2.Faa = Obj("Faa");
        // One frame lets Start run on the new keys before the player reaches them.
        Play.For(Play.Frame);

        MoveTo(player, 3);
        Assert.True(GameObject.Find("Explosion(Clone)") != null);
        Assert.False(key.Bling.activeSelf);
        Assert.Equal("bgm3", Play.Audio().bgmSource.clip.name);
        MoveTo(player, 6);
        // Comparing ToString output means the position must match only to the precision Vector3
        // prints.
        Assert.Equal("(6, 2.5, 0)", key.transform.position.ToString());
        Assert.False(key.targetOpen.activeSelf);
        // At x 9.5 the player is half a unit from the lock at 10, and the lock opens there, while
        // at x 6 it stayed shut.
        MoveTo(player, 9.5f);
        Assert.True(key.targetOpen.activeSelf);
        Assert.False(key.targetLockObj.activeSelf || key.targetLockBtn.activeSelf || key.gameObject.activeSelf);

        // key2 mirrors the first key on the negative side, but with bgm false its song 3 is
        // expected as the one-shot "sfx3" rather than as music.
        MoveTo(player, -3);
        Assert.Equal("sfx3", Play.Audio().sfxSource.playedOneShots[0].name);
        MoveTo(player, -9.5f);
        Assert.True(key2.targetOpen.activeSelf);
        Assert.False(key2.targetLockObj.activeSelf || key2.targetLockBtn.activeSelf || key2.gameObject.activeSelf || key2.Faa.activeSelf || key2.Bling.activeSelf);
    }

    // An explosion where the Player touches VFX_Collect; touching Evil ends in Pre_Story2.
    [Fact]
    public void DangerExplodesAndRestartsStory()
    {
        GameObject player = Play.Level(1, 1).plyObj;
        player.tag = "Player";
        // The danger script sits on the player itself, and the player is tagged "Player" before
        // the script runs.
        collectEvil danger = player.AddComponent<collectEvil>();
        danger.player = player;
        danger.evil = Obj("Evil", 5);
        danger.evil.AddComponent<BoxCollider2D>();
        danger.explosion = Obj("Boom", -100);
        danger.song = 2;
        // VFX_Collect lies at x -5 and Evil at x 5, so the first move meets the collectable and
        // only the second meets the danger.
        VFX_Collect vfx = Script<VFX_Collect>(-5);
        vfx.gameObject.AddComponent<BoxCollider2D>();
        vfx.explosion = Obj("Spark", -100);
        Play.For(Play.Frame);

        MoveTo(player, -5);
        Assert.True(GameObject.Find("Spark(Clone)") != null);
        MoveTo(player, 5);
        Assert.Equal(1, Handheld.vibrateCount);
        Assert.True(GameObject.Find("Boom(Clone)") != null);
        Assert.False(player.activeSelf || danger.evil.activeSelf);
        Assert.Equal("bgm2", Play.Audio().bgmSource.clip.name);
        // At about 0.9 s after the hit the scene name is still empty, and by 1 s Pre_Story2 is
        // active.
        Play.For(0.9f);
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Play.For(0.1f);
        Assert.Equal("Pre_Story2", SceneManager.GetActiveScene().name);
    }

    // Volumes from the sliders, music and effects by number, and the sound scripts.
    [Fact]
    public void SoundPlaysWhatTheGameAsks()
    {
        Play.Level(1, 1);
        AudioControl audio = Play.Audio();
        // Slider values are expected to be divided by 100: 50 gives volume 0.5 and 20 gives 0.2.
        audio.sfxSlide.value = 50;
        audio.bgmSlide.value = 20;
        PlaySound start = Script<PlaySound>();
        start.song = 3;
        start.bgm = true;
        Play.For(Play.Frame);
        Assert.Equal(0.5f, audio.sfxSource.volume);
        Assert.Equal(0.2f, audio.bgmSource.volume);
        Assert.Equal("bgm3", audio.bgmSource.clip.name);
        Assert.True(audio.bgmSource.loop && audio.bgmSource.isPlaying);
        SelectSound select = Script<SelectSound>();
        select.song = 4;
        select.bgm = false;
        select.Click();
        Assert.Equal("sfx4", audio.sfxSource.playedOneShots[0].name);

        Script<GetBtn_ChangeSound>();
        // The spots stand at x 0, 5, 10 and 15 with y 5, matching the first four mouse positions
        // below.
        string[] spots = { "BtnDoor", "BtnEgg", "LeftHotSpot", "Sign" };
        for (int i = 0; i < spots.Length; i++)
        {
            Obj(spots[i], 5 * i, 5).AddComponent<BoxCollider2D>();
        }
        // Each step checks only the newest one-shot, so a click that plays nothing leaves the
        // earlier name in place. The fifth position, x 20, hits no spot.
        string[] heard = { "sfx1", "sfx1", "sfx2", "sfx2", "sfx2" };
        string[] music = { "bgm3", "bgm2", "bgm2", "bgm2", "bgm2" };
        for (int i = 0; i < 5; i++)
        {
            Input.mousePosition = new Vector3(5 * i, 5, 0);
            Input.SetMouseButton(0, true);
            Play.For(Play.Frame);
            Assert.Equal(heard[i], audio.sfxSource.playedOneShots[audio.sfxSource.playedOneShots.Count - 1].name);
            Assert.Equal(music[i], audio.bgmSource.clip.name);
        }
        // This total counts every one-shot played during the test, sfx4 included, so it limits how
        // many of the five clicks may add a sound.
        Assert.Equal(3, audio.sfxSource.playedOneShots.Count);
    }

    // The play timer counts, shows elsewhere and stops.
    [Fact]
    public void TimerCountsAndStops()
    {
        Play.Fresh();
        TimeAll timer = Script<TimeAll>();
        timer.allTime = Script<Text>();
        showTime show = Script<showTime>();
        show.showYourTime = Script<Text>();
        // 65.1 s of play must read as 01 : 05, with minutes and whole seconds each shown as two
        // digits.
        Play.For(65.1f);
        Assert.Equal("เวลาที่ใช้ 01 : 05 นาที", timer.allTime.text);
        Assert.Equal(timer.allTime.text, show.showYourTime.text);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        // After the stop click, two more seconds leave the text unchanged.
        Script<stoptime>().click();
        Play.For(2f);
        Assert.Equal("เวลาที่ใช้ 01 : 05 นาที", timer.allTime.text);
    }

    // The story scenes swap panels, show and hide the player and UI, and move on in time.
    [Fact]
    public void StoryScenesMoveOn()
    {
        Play.Fresh();
        PreStory1 story1 = Script<PreStory1>();
        // The asserts below look at 0.9, 1.1 and 1.6 s of total time, which fall around the 1.5 s
        // delays of story3 and guide.
        story1.time = 2f;
        story1.UI = Obj("UI");
        story1.player = Obj("Player");
        story1.nowStory = Obj("Now");
        story1.nextStory = Obj("Next");
        PreStory3 story3 = Script<PreStory3>();
        story3.time = 1.5f;
        // The chained assignment makes UI and player one shared object.
        story3.UI = story3.player = Obj("Other");
        story3.nextBtn = Obj("NextBtn");
        ForGuide guide = Script<ForGuide>();
        guide.time = 1.5f;
        guide.guide = Obj("Guide");
        Play.For(0.9f);
        Assert.False(story1.nextStory.activeSelf || story1.UI.activeSelf || story1.player.activeSelf || story3.nextBtn.activeSelf);
        Assert.True(story1.nowStory.activeSelf && guide.guide.activeSelf);
        Play.For(0.2f);
        Assert.True(story1.nextStory.activeSelf);
        Assert.False(story1.nowStory.activeSelf);
        Play.For(0.5f);
        Assert.True(story3.nextBtn.activeSelf);
        Assert.False(guide.guide.activeSelf);

        // The scripts start inactive so myUI and player are set before any of them runs. PreStory4
        // is the case where both start hidden, and the assert expects them not both shown after a
        // frame, while the others must keep both shown.
        dynamic[] shows = { Script<PreStory5>(), Script<Pre_Story2>(), Script<PreStory4>() };
        foreach (dynamic show in shows)
        {
            show.gameObject.SetActive(false);
        }
        foreach (dynamic show in shows)
        {
            show.gameObject.SetActive(true);
            show.myUI = Obj("MyUI");
            show.player = Obj("Player");
            show.myUI.SetActive(!(show is PreStory4));
            show.player.SetActive(!(show is PreStory4));
            Play.For(Play.Frame);
            Assert.Equal(!(show is PreStory4), show.myUI.activeSelf && show.player.activeSelf);
        }
        StoryEvil evil = Script<StoryEvil>();
        evil.nowStory = Obj("Now");
        evil.nextStory = Obj("Next");
        evil.nextStory.SetActive(false);
        evil.Clickk();
        Assert.True(evil.nextStory.activeSelf && !evil.nowStory.activeSelf);
        btnMove move = Script<btnMove>();
        move.nowStory = move.UI = move.player = Obj("Player");
        // Clickk just hid evil.nowStory, so MovePlayer showing it again can be seen.
        move.nextStory = evil.nowStory;
        move.MovePlayer();
        Assert.True(move.nextStory.activeSelf && !move.player.activeSelf);

        countChangeScene count = Script<countChangeScene>();
        count.time = 3f;
        count.sceneName = "Pre_Story3";
        // The empty name at 0.9 s and "Pre_Story3" at 1.1 s bracket the moment the load is
        // expected.
        Play.For(0.9f);
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Play.For(0.2f);
        Assert.Equal("Pre_Story3", SceneManager.GetActiveScene().name);
        Script<HowtoRead>().time = 1f;
        Play.For(1.1f);
        Assert.Equal("Book", SceneManager.GetActiveScene().name);
        Load load = Script<Load>();
        load.time = 2f;
        load.sceneName = "Pre_Story1";
        Play.For(0.1f);
        Assert.Equal("Pre_Story1", SceneManager.GetActiveScene().name);
    }

    // Platforms go up and down or across, boxes return, objects are cloned, the
    // background scrolls and an object starts where another stands.
    [Fact]
    public void SceneryMoves()
    {
        Play.Fresh();
        // Both movers share speed 10 and highPos 2, and state tells which way each is heading.
        MoveObject up = Script<MoveObject>();
        XMoveObject across = Script<XMoveObject>();
        up.speed = across.speed = 10f;
        up.highPos = across.highPos = 2;
        ReturnPosition back = Script<ReturnPosition>();
        back.box = Obj("Box", 9, 9);
        back.forX = 1;
        back.ForY = 2;
        back.time = 0.5f;
        ConeObject cone = Script<ConeObject>();
        cone.obj = Obj("Rock", -100);
        cone.countObj = 1;
        cone.startWait = 1f;
        cone.spawnWait = 2f;
        cone.spawnValues = new Vector3(3, 4, 7);
        bgMove bg = Script<bgMove>();
        bg.gameObject.AddComponent<Renderer>();
        bg.speed = 0.5f;
        SetStartByXyObj start = Script<SetStartByXyObj>();
        start.transform.position = new Vector3(0, 0, 3);
        start.obj = Obj("Mark", 7, 8);
        Play.For(Play.Frame);
        // start takes the Mark's x and y but keeps its own z of 3.
        Assert.Equal("(7, 8, 3)", start.transform.position.ToString());

        // State 1 is expected only once the mover has passed highPos 2, and state 0 once it has
        // passed below 0 on the way back.
        Play.Until(() => up.state == 1 && across.state == 1);
        Assert.True(up.transform.position.y > 2 && across.transform.position.x > 2);
        Play.Until(() => up.state == 0 && across.state == 0);
        Assert.True(up.transform.position.y < 0 && across.transform.position.x < 0);

        Play.For(1f);
        // After its 0.5 s delay the box is put at (forX, ForY), here (1, 2, 0).
        Assert.Equal("(1, 2, 0)", back.box.transform.position.ToString());
        GameObject rock = GameObject.Find("Rock(Clone)");
        // The clone lands at x 3 and y 4 from spawnValues, but with z 0 rather than 7, and it is
        // parented to the spawner.
        Assert.Equal("(3, 4, 0)", rock.transform.position.ToString());
        Assert.Same(cone.transform, rock.transform.parent);
        Object.Destroy(rock);
        back.box.transform.position = new Vector3(9, 9, 0);
        // With the clone destroyed, no new one is expected within 1.5 s, but one is expected 0.6 s
        // later, in line with spawnWait 2.
        Play.For(1.5f);
        Assert.True(GameObject.Find("Rock(Clone)") == null);
        // The box stays where it was moved, so the return is expected only once.
        Assert.Equal("(9, 9, 0)", back.box.transform.position.ToString());
        Play.For(0.6f);
        Assert.True(GameObject.Find("Rock(Clone)") != null);
        // The scroll offset is expected to equal total time times speed 0.5, with nothing added on
        // top.
        Assert.Equal(Time.time * 0.5f, bg.GetComponent<Renderer>().material.mainTextureOffset.y);
    }
}
