/*
 * Plays the pre-test and the post-test by tilt: each question holds its right answer to the right
 * and its wrong one to the left. For each pick the fact sets Input.acceleration towards one side
 * and plays frames until the quiz's counter i moves on. Both quiz classes are driven through
 * dynamic with the same field names, so one builder serves both. After the tenth answer the facts
 * read the score and the grade picture, then wipe memory and reload to see what was saved; the
 * last fact feeds saved answers and scores to the result pages.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuizTests
{
    // A quiz scene: the player carrying the quiz, ten questions each holding its right answer to
    // the right and a wrong one to the left, the result UI and the AudioController.
    static dynamic Quiz<T>(bool bgm) where T : MonoBehaviour, new()
    {
        // Fresh wipes the engine and the save, so every quiz starts at progress 0.
        Play.Fresh();
        Scenes.AudioController();
        GameObject player = new GameObject("Player");
        player.AddComponent<BoxCollider2D>();
        // The quiz sits on the player object itself.
        dynamic quiz = player.AddComponent<T>();
        quiz.speed = 10f;
        quiz.scoreValus = 1;
        // With bgm true, song 2 is expected to play as the looping clip bgm2.
        quiz.song = 2;
        quiz.bgm = bgm;
        quiz.player = player;
        quiz.scoreText = new GameObject("Score").AddComponent<Text>();
        quiz.finalScore = new GameObject("FinalScore").AddComponent<Text>();
        GameObject ui = new GameObject("UI");
        // The result UI starts hidden and is expected to show after the tenth answer.
        ui.SetActive(false);
        quiz.UI = ui;
        quiz.popupWin = Scenes.Child<Image>("PopupWin", ui).gameObject;
        quiz.ImgPopUp = Play.Sprites(4);
        GameObject[] questions = new GameObject[10];
        GameObject[] correct = new GameObject[10];
        for (int k = 0; k < 10; k++)
        {
            questions[k] = new GameObject("Question" + k);
            questions[k].SetActive(false);
            // Question k puts its right answer at x 3(k + 1) and its wrong one at -3(k + 1): 3 and
            // -3 for the first, 30 and -30 for the last.
            correct[k] = Answer("Q" + k + "A", questions[k], 3 * (k + 1));
            Answer("Q" + k + "B", questions[k], -3 * (k + 1));
        }
        quiz.Question = questions;
        quiz.CorrectAns = correct;
        return quiz;
    }

    /// <summary>
    /// The returned object is what CorrectAns holds, and its name is what keepSelect records when
    /// it is picked.
    /// </summary>
    static GameObject Answer(string name, GameObject question, float x)
    {
        BoxCollider2D answer = Scenes.Child<BoxCollider2D>(name, question);
        answer.tag = "keep";
        answer.transform.position = new Vector3(x, 0, 0);
        return answer.gameObject;
    }

    // Tilts towards the right answer ('1') or the wrong one for each question in turn.
    static void Answer(dynamic quiz, string picks)
    {
        // Each pick plays up to 1500 frames, until quiz.i has risen by one.
        int start = quiz.i;
        for (int k = 0; k < picks.Length; k++)
        {
            // The last tilt stays set after the loop.
            Input.acceleration = new Vector3(picks[k] == '1' ? 1 : -1, 0, 0);
            // The int cast makes the dynamic counter compare as a plain int; k is read while Until
            // runs, inside the same pass of the loop.
            Play.Until(() => (int)quiz.i == start + k + 1);
        }
    }

    static void ForgetAndLoad()
    {
        // Wipes the fields the quizzes save, then reloads, so the asserts after it see only what
        // reached the save.
        DataCenter.idLvActive = 0;
        DataCenter.Pre[0, 0] = 0;
        DataCenter.lvMisStar[4, 0] = 0;
        DataCenter.keepSelect = new string[5, 10];
        DataCenter.OnLoad();
    }

    // The pre-test played by tilt and contact, scored, graded, unlocked and saved.
    [Fact]
    public void PreTestPlaysScoresAndSaves()
    {
        dynamic quiz = Quiz<Accelerometre>(true);
        // After one right answer, question 0 hides, question 1 shows and the score reads 1.
        Answer(quiz, "1");
        Assert.False(quiz.Question[0].activeSelf);
        Assert.True(quiz.Question[1].activeSelf);
        Assert.Equal("1", quiz.scoreText.text);
        AudioSource bgm = Play.Audio().bgmSource;
        Assert.Equal("bgm2", bgm.clip.name);
        Assert.True(bgm.loop, "loop");
        Assert.True(bgm.isPlaying, "playing");

        // Together with the first pick the run is 1101110011, seven right, so the final score is 7
        // and the grade picture is ImgPopUp[1].
        Answer(quiz, "101110011");
        Assert.True(quiz.UI.activeSelf);
        Assert.False(quiz.player.activeSelf);
        Assert.Equal("7", quiz.finalScore.text);
        Assert.Same(quiz.ImgPopUp[1], quiz.popupWin.GetComponent<Image>().sprite);
        ForgetAndLoad();
        Assert.Equal(1, DataCenter.idLvActive);
        Assert.Equal(7, DataCenter.Pre[0, 0]);
        // Row 0 holds the name of the answer picked for each question: Q0A was right, Q2B wrong
        // (the third pick was 0), Q9A right.
        Assert.Equal("Q0A", DataCenter.keepSelect[0, 0]);
        Assert.Equal("Q2B", DataCenter.keepSelect[0, 2]);
        Assert.Equal("Q9A", DataCenter.keepSelect[0, 9]);
    }

    // Grade bands at their edges, and progress that a quiz never lowers.
    [Fact]
    public void PreTestGradeBands()
    {
        // Nine right gives picture 0, five gives 2 and four gives 3; seven gave 1 in the fact
        // above.
        string[] picks = { "1111111110", "1111100000", "1111000000" };
        int[] image = { 0, 2, 3 };
        for (int c = 0; c < picks.Length; c++)
        {
            dynamic quiz = Quiz<Accelerometre>(true);
            // Set after Fresh and before the quiz ends, and still 3 once it has.
            DataCenter.idLvActive = 3;
            Answer(quiz, picks[c]);
            Assert.Same(quiz.ImgPopUp[image[c]], quiz.popupWin.GetComponent<Image>().sprite);
            Assert.Equal(3, DataCenter.idLvActive);
        }
    }

    // The post-test unlocks level 5 and keeps its score and answers in row 4.
    [Fact]
    public void PostTestPlaysScoresAndSaves()
    {
        dynamic quiz = Quiz<Accelerometre2>(false);
        // 1101101011 is seven right, so grade picture 1 and a saved score of 7; with bgm off, ten
        // one-shot sounds are expected, one per answer.
        Answer(quiz, "1101101011");
        Assert.Equal(10, Play.Audio().sfxSource.playedOneShots.Count);
        Assert.Same(quiz.ImgPopUp[1], quiz.popupWin.GetComponent<Image>().sprite);
        ForgetAndLoad();
        Assert.Equal(5, DataCenter.idLvActive);
        Assert.Equal(7, DataCenter.lvMisStar[4, 0]);
        Assert.Equal("Q2B", DataCenter.keepSelect[4, 2]);
        Assert.Equal("Q9A", DataCenter.keepSelect[4, 9]);
    }

    // The result pages show the saved answers, scores and grade images in a later run.
    [Fact]
    public void ResultPagesShowSavedAnswers()
    {
        Play.Fresh();
        // Saved directly; ForgetAndLoad then wipes these from memory, so the pages can only get
        // them from the save.
        DataCenter.keepSelect[0, 0] = "ก";
        DataCenter.keepSelect[4, 9] = "ง";
        DataCenter.Pre[0, 0] = 6;
        DataCenter.lvMisStar[4, 0] = 9;
        DataCenter.OnSave();
        ForgetAndLoad();

        // Pages built by hand with ten text slots each; the single frame played below fills them.
        AnsPlayer ans = new GameObject("AnsPlayer").AddComponent<AnsPlayer>();
        AnsPlayer2 ans2 = new GameObject("AnsPlayer2").AddComponent<AnsPlayer2>();
        ans.yourText = new Text[10];
        ans2.yourText = new Text[10];
        for (int i = 0; i < 10; i++)
        {
            ans.yourText[i] = Scenes.Child<Text>("Ans" + i, ans.gameObject);
            ans2.yourText[i] = Scenes.Child<Text>("Ans" + i, ans2.gameObject);
        }
        yourScore score = new GameObject("Score").AddComponent<yourScore>();
        yourScore2 score2 = new GameObject("Score2").AddComponent<yourScore2>();
        score.yourText = Scenes.Child<Text>("Text", score.gameObject);
        score2.yourText = Scenes.Child<Text>("Text", score2.gameObject);
        changImgPop pop = new GameObject("Pop").AddComponent<changImgPop>();
        changImgPop2 pop2 = new GameObject("Pop2").AddComponent<changImgPop2>();
        pop.popUp = Scenes.Child<Image>("Image", pop.gameObject).gameObject;
        pop2.popUp = Scenes.Child<Image>("Image", pop2.gameObject).gameObject;
        pop.imgPopUp = pop2.imgPopUp = Play.Sprites(4);
        Play.For(0.02f);

        // Each line is the shared prefix, the question number counted from 1, a space and the
        // saved answer; question 2 was never set, so its line ends with the space.
        Assert.Equal("ข้อ1 ก", ans.yourText[0].text);
        Assert.Equal("ข้อ2 ", ans.yourText[1].text);
        Assert.Equal("ข้อ10 ง", ans2.yourText[9].text);
        Assert.Equal("6", score.yourText.text);
        Assert.Equal("9", score2.yourText.text);
        // Pre-test score 6 selects picture 2 and post-test 9 selects picture 0, in line with the
        // grade bands above; both pages share one sprite array.
        Assert.Same(pop.imgPopUp[2], pop.popUp.GetComponent<Image>().sprite);
        Assert.Same(pop2.imgPopUp[0], pop2.popUp.GetComponent<Image>().sprite);
    }
}
