/*
 * Runs a tilt-controlled quiz in which the player slides sideways with the device's horizontal
 * acceleration. Touching an object tagged "keep" counts as choosing an answer to the current
 * question. Each pick records the touched object's name, compares it with the expected answer,
 * adds scoreValus on a match, and reveals the next question. After the tenth pick it shows the
 * result UI with a popup graded by score, then stores the score, the picks and the unlock progress
 * in DataCenter and saves.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Accelerometre2 : MonoBehaviour
    

{
    /// <summary>
    /// These pick the track played on each answer and whether it goes through playBGM or
    /// playSFXCustom.
    /// </summary>
    public int song;
    public bool bgm = true;

    public float speed;
    public Text scoreText;
    public Text finalScore;
    public GameObject[] Question;
    public GameObject[] CorrectAns;

    public GameObject hit;

    /// <summary>
    /// Points added per correct answer. The final grading thresholds of 9, 7 and 5 are in score
    /// units, so with scoreValus 1 they mean nine, seven and five correct answers.
    /// </summary>
    public int scoreValus;
    /// <summary>
    /// Index into both Question and CorrectAns; it advances by one on every pick, right or wrong.
    /// </summary>
    public int questionNumber;//สำหรับคำถามถัดไป
    public int score;
    /// <summary>
    /// One flag per question step, q2 for step 0 through q11 for step 9. Once a flag is set, that
    /// step's scoring branches cannot run again.
    /// </summary>
    public bool q1, q2, q3, q4, q5, q6, q7, q8, q9, q10, q11;
    /// <summary>
    /// Names of the picked objects in pick order, filled through index i and copied to
    /// DataCenter.keepSelect when the round ends.
    /// </summary>
    public string[] hit2 = new string[10];

    public GameObject UI;
    public GameObject player;
    public GameObject popupWin;
    public Sprite[] ImgPopUp;
    /// <summary>
    /// Number of picks so far, which is also the next free slot in hit2.
    /// </summary>
    public int i;
    public static Accelerometre2 instance;
    void Awake()
    {
        // Keeps a static reference to this quiz; if another instance awakens later, it replaces
        // this one.
        instance = this;
    }
    // Use this for initialization
    void Start()
    {

        // Only the first question starts visible, and score is zeroed and pushed to both labels so
        // they begin at 0.
        Question[0].gameObject.SetActive(true);
        questionNumber = 0;
        score = 0;
        UpdateScore();
        // This direct call applies one movement step at once, in addition to the per-frame calls.
        Update();
    }

    // Update is called once per frame
    public void Update()
    {
        // Only the x axis of the accelerometer is used, scaled by speed and frame time, so tilting
        // sideways moves the player along its own x axis at a rate independent of frame rate.
        transform.Translate(new Vector2(Input.acceleration.x,0) * speed * Time.deltaTime);
    }

    public void AddScore(int newScoreValus)
    {
        Debug.Log("เก็บคะแนน");
        // Adds to the running score and refreshes both labels straight away.
        score += newScoreValus;
        UpdateScore();

    }
    private void UpdateScore()
    {
        scoreText.text = score.ToString();
        // finalScore copies the in-game label, so the result popup always shows the same number as
        // the HUD.
        finalScore.text = scoreText.text;

    }
    public void OnTriggerEnter2D(Collider2D other)
    {

        // Every trigger contact is stored in hit, but only objects tagged "keep" count as a pick.
        // scoreKeep later reads hit to compare names.
        hit = other.gameObject;
        if (hit.tag == "keep")
        {
            // The name is stored before i increments, so hit2[0] holds the first pick.
            hit2[i] = hit.name;
            i++;
            Debug.Log(i);
            // questionNumber is passed as the step, so the switch handles the question currently
            // on screen.
            scoreKeep(questionNumber);
            if (bgm)
            {
                GameObject.Find("AudioController").GetComponent<AudioControl>().playBGM(song, true);
            }
            else
            {
                GameObject.Find("AudioController").GetComponent<AudioControl>().playSFXCustom(song);
            }
        }
    }
    void deleteProb()
    {

    }

    public void scoreKeep(int times)
    {


        // Each case hides the current question and shows the next, then scores the pick. A pick is
        // right when the picked name contains the name of CorrectAns[questionNumber], so a name
        // that merely includes the expected one also counts. Both branches advance questionNumber
        // and set that step's flag, so each question takes exactly one pick.
        switch (times)
        {
            case 0:
                Question[0].gameObject.SetActive(false);
                Question[1].gameObject.SetActive(true);

                // Example with scoreValus 1: a right pick at step 0 makes score 1 and
                // questionNumber 1, so the next "keep" contact is handled by case 1.
                if (!q2 && hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("correct 1");
                    Debug.Log(hit.name);
                    AddScore(scoreValus);
                    questionNumber++;
                    q2 = true;
                    
                }
                else if (!q2 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("wrong1");
                    Debug.Log(hit.name);
                    questionNumber++;
                    q2 = true;
                    
                }
                break;
            case 1:
                Question[1].gameObject.SetActive(false);
                Question[2].gameObject.SetActive(true);

                if (!q3 && hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("correct2");
                    Debug.Log(hit.name);
                    AddScore(scoreValus);
                    questionNumber++;
                    q3 = true;
                   
                }
                else if (!q3 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("wrong2");
                    Debug.Log(hit.name);
                    questionNumber++;
                    q3 = true;
                    
                }
                break;
            case 2:
                Question[2].gameObject.SetActive(false);
                Question[3].gameObject.SetActive(true);

                if (!q4 && hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("correct3");
                    Debug.Log(hit.name);
                    AddScore(scoreValus);
                    questionNumber++;
                    q4 = true;
                    
                }
                else if (!q4 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("wrong3");
                    Debug.Log(hit.name);
                    questionNumber++;
                    q4 = true;
                    
                }
                break;
            case 3:
                Question[3].gameObject.SetActive(false);
                Question[4].gameObject.SetActive(true);

                if (!q5 && hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("correct4");
                    Debug.Log(hit.name);
                    AddScore(scoreValus);
                    questionNumber++;
                    q5 = true;
                    
                }
                else if (!q5 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("wrong4");
                    Debug.Log(hit.name);
                    questionNumber++;
                    q5 = true;
                    
                }
                break;
            case 4:
                Question[4].gameObject.SetActive(false);
                Question[5].gameObject.SetActive(true);


                if (!q6 && hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("correct5");
                    Debug.Log(hit.name);
                    AddScore(scoreValus);
                    questionNumber++;
                    q6 = true;
                    
                }
                else if (!q6 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("wrong5");
                    Debug.Log(hit.name);
                    questionNumber++;
                    q6 = true;
                    
                }
                break;
            case 5:
                Question[5].gameObject.SetActive(false);
                Question[6].gameObject.SetActive(true);

                if (!q7 && hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("correct6");
                    Debug.Log(hit.name);
                    AddScore(scoreValus);
                    questionNumber++;
                    q7 = true;
                    
                }
                else if (!q7 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("wrong6");
                    Debug.Log(hit.name);
                    questionNumber++;
                    q7 = true;
                    
                }
                break;
            case 6:
                Question[6].gameObject.SetActive(false);
                Question[7].gameObject.SetActive(true);

                if (!q8 && hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("correct7");
                    Debug.Log(hit.name);
                    AddScore(scoreValus);
                    questionNumber++;
                    q8 = true;
                   
                }
                else if (!q8 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("wrong7");
                    Debug.Log(hit.name);
                    questionNumber++;
                    q8 = true;
                    
                }
                break;
            case 7:
                Question[7].gameObject.SetActive(false);
                Question[8].gameObject.SetActive(true);

                if (!q9 && hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("correct8");
                    Debug.Log(hit.name);
                    AddScore(scoreValus);
                    questionNumber++;
                    q9 = true;
                    
                }
                else if (!q9 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("wrong8");
                    Debug.Log(hit.name);
                    questionNumber++;
                    q9 = true;
                    
                }
                break;
            case 8:
                Question[8].gameObject.SetActive(false);
                Question[9].gameObject.SetActive(true);

                if (!q10 && hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("correct9");
                    Debug.Log(hit.name);
                    AddScore(scoreValus);
                    questionNumber++;
                    q10 = true;
                   
                }
                else if (!q10 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("wrong9");
                    Debug.Log(hit.name);
                    questionNumber++;
                    q10 = true;
                    
                }
                break;
            case 9:

                // The last step reveals no further question. After scoring, it ends the round by
                // showing the UI and hiding the player, so no more picks can arrive.
                Question[9].gameObject.SetActive(false);

                if (!q11 && hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("Correct10");
                    Debug.Log(hit.name);
                    AddScore(scoreValus);
                    questionNumber++;
                    q11 = true;
                }
                else if (!q11 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                {
                    Debug.Log("wrong10");
                    Debug.Log(hit.name);
                    questionNumber++;
                    q11 = true;
                    
                }
                Debug.Log("Show");
                UI.gameObject.SetActive(true);
                player.gameObject.SetActive(false);

                // Score 9 or more uses ImgPopUp[0], 7–8 uses [1], 5–6 uses [2], and anything lower
                // uses [3]. For example, a score of 6 selects ImgPopUp[2].
                if (score >= 9)
                {
                    popupWin.gameObject.GetComponent<Image>().sprite = ImgPopUp[0];
                }else if(score >=7 && score <= 8)
                {
                    popupWin.gameObject.GetComponent<Image>().sprite = ImgPopUp[1];
                }
                else if (score >= 5 && score <= 6)
                {
                    popupWin.gameObject.GetComponent<Image>().sprite = ImgPopUp[2];
                }
                else
                {
                    popupWin.gameObject.GetComponent<Image>().sprite = ImgPopUp[3];
                }
                // idLvActive is only ever raised to 5, never lowered, so replaying this quiz does
                // not re-lock levels already opened.
                if (DataCenter.idLvActive < 5)
                {
                    DataCenter.idLvActive = 5;
                }
                DataCenter.lvMisStar[4, 0] = DataCenter.tmpStar[0];
                // After this line lvMisStar[4, 0] holds the raw score rather than the tmpStar
                // value. That slot is read each frame by the results popup script using the same
                // bands.
                DataCenter.lvMisStar[4, 0] = score;
                
                // The ten picks are copied by index, so keepSelect[4, k] holds the name chosen for
                // question k+1 when OnSave persists everything.
                DataCenter.keepSelect[4, 0] = hit2[0];
                DataCenter.keepSelect[4, 1] = hit2[1];
                DataCenter.keepSelect[4, 2] = hit2[2];
                DataCenter.keepSelect[4, 3] = hit2[3];
                DataCenter.keepSelect[4, 4] = hit2[4];
                DataCenter.keepSelect[4, 5] = hit2[5];
                DataCenter.keepSelect[4, 6] = hit2[6];
                DataCenter.keepSelect[4, 7] = hit2[7];
                DataCenter.keepSelect[4, 8] = hit2[8];
                DataCenter.keepSelect[4, 9] = hit2[9];
                DataCenter.OnSave();

                break;
        }
    }

    public void ChangPopUp(GameObject pop)
    {
        popupWin = pop;

    }

}
