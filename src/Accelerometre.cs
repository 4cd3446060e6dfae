/*
 * Moves the player sideways by device tilt and runs a ten-question quiz driven by trigger
 * contacts. Each contact with an object tagged "keep" records that object's name, plays a sound
 * through the AudioController, and passes the current question index to scoreKeep. scoreKeep hides
 * the current question panel, shows the next one, and awards scoreValus when the touched object's
 * name contains the name of the matching CorrectAns entry. On the tenth question it shows the
 * result UI, hides the player, picks a popup sprite by score band, copies the recorded names and
 * score into DataCenter and saves.
 */
using UnityEngine;
using UnityEngine.UI;

public class Accelerometre : MonoBehaviour {

	/// <summary>
	/// Static handle to the component whose Awake ran last, so other scripts can reach the quiz
	/// state without a reference.
	/// </summary>
	public static Accelerometre instance;

	/// <summary>
	/// Clip number for AudioControl, which subtracts one, so 1 selects the first clip of its bgm or
	/// sfx array.
	/// </summary>
	public int song;
    /// <summary>
    /// True plays song as looping music, stopping any playing track first; false plays it once as a
    /// sound effect.
    /// </summary>
    public bool bgm = true;
    /// <summary>
    /// Scales the tilt. Per frame the object moves acceleration.x * speed * deltaTime, e.g. tilt
    /// 0.5, speed 10, deltaTime 0.02 gives 0.1 units.
    /// </summary>
    public float speed;
    /// <summary>
    /// Points added for each correct answer; wrong answers add nothing.
    /// </summary>
    public int scoreValus;
    /// <summary>
    /// Both texts show scorePre, and finalScore copies whatever scoreText holds.
    /// </summary>
    public Text scoreText;
    public Text finalScore;

	/// <summary>
	/// Index of the question being answered. It starts at 0, rises by one for each scored contact,
	/// and doubles as the switch case in scoreKeep and the CorrectAns index.
	/// </summary>
	public int questionNumber;
	/// <summary>
	/// Needs at least ten panels, because scoreKeep uses indices 0 to 9.
	/// </summary>
	public GameObject[] Question;
	/// <summary>
	/// Entry k is the answer to question k. A contact is correct when the touched object's name
	/// contains this entry's name as a substring.
	/// </summary>
	public GameObject[] CorrectAns;

    /// <summary>
    /// Running score. Start resets it, and the last question writes it to DataCenter.Pre[0,0].
    /// </summary>
    public int scorePre;
    /// <summary>
    /// Last object that entered the trigger. scoreKeep reads its name, so OnTriggerEnter2D must set
    /// it before calling scoreKeep.
    /// </summary>
    public GameObject hit;

    /// <summary>
    /// Names of "keep" objects in contact order, filled at index i. The ten slots are copied into
    /// DataCenter.keepSelect row 0 at the end.
    /// </summary>
    public string[] hit2 = new string[10];

	/// <summary>
	/// scoreKeep uses only q2 to q11. Case k checks and sets q(k+2), so question k is scored at
	/// most once.
	/// </summary>
	public bool q1;
    public bool q2;
    public bool q3;
    public bool q4;
    public bool q5;
    public bool q6;
    public bool q7;
    public bool q8;
    public bool q9;
    public bool q10;
    public bool q11;

    /// <summary>
    /// Results panel, shown after the last question.
    /// </summary>
    public GameObject UI;
    public GameObject player;

    /// <summary>
    /// Image that receives the result sprite. ChangPopUp can point it at another object before the
    /// quiz ends.
    /// </summary>
    public GameObject popupWin;
    /// <summary>
    /// Four sprites ordered from the highest score band (0) to the lowest (3).
    /// </summary>
    public Sprite[] ImgPopUp;
    /// <summary>
    /// Count of "keep" contacts so far, and the next free slot in hit2.
    /// </summary>
    public int i;
    /// <summary>
    /// Awake runs before any Start in the scene, so instance is ready when other scripts start.
    /// </summary>
    void Awake()
    {
        instance = this ;
    }
    /// <summary>
    /// Shows the first question, zeroes the score and its texts, then runs Update once so the first
    /// tilt step applies right away.
    /// </summary>
    void Start () {
		Question[0].gameObject.SetActive (true);
		questionNumber = 0;
        scorePre = 0;
        UpdateScore();
        Update();
    }

	/// <summary>
	/// Only the x tilt is used. Translate moves along the object's own axes, so rotating the object
	/// changes the direction of travel.
	/// </summary>
	public void Update () {
		transform.Translate (new Vector2 (
			Input.acceleration.x,
			0) * speed * Time.deltaTime);
	}

    /// <summary>
    /// Adds to the running score and refreshes both texts at once; a negative value would lower the
    /// score.
    /// </summary>
    public void AddScore (int newScoreValus) {
		Debug.Log ("เก็บคะแนน");
		scorePre += newScoreValus;
		UpdateScore ();
    }

    void UpdateScore() {
        scoreText.text = scorePre.ToString ();
        finalScore.text = scoreText.text;
    }

    /// <summary>
    /// Every contact is logged and stored in hit, but only objects tagged "keep" are recorded,
    /// scored and given a sound. The sound call needs an active object named AudioController that
    /// carries AudioControl.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log(other.gameObject.name);
        hit = other.gameObject;
        if (hit.tag == "keep") {
            hit2[i] = hit.name;
            i++;
            scoreKeep (questionNumber);
            Debug.Log(i);
            if(bgm){
                GameObject.Find("AudioController").GetComponent<AudioControl>().playBGM(song,true);
            }else{
                GameObject.Find("AudioController").GetComponent<AudioControl>().playSFXCustom(song);
            }
        }
    }

    void deleteProb() {
    }

    /// <summary>
    /// Called with questionNumber. Example: the first "keep" contact sets i to 1 and reaches case
    /// 0. Case 0 hides Question[0], shows Question[1], compares the name with CorrectAns[0], adds
    /// scoreValus on a match, and moves questionNumber to 1.
    /// </summary>
    public void scoreKeep(int times)
    {
        switch (times)
        {
            case 0:
                Question[0].gameObject.SetActive(false);
                Question[1].gameObject.SetActive(true);
                if (!q2)
                {
                    if (hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                    {
                        Debug.Log("correct 1");
                        Debug.Log(hit.name);
                        AddScore(scoreValus);
                        questionNumber += 1;
						q2 = true;
                    }
                    else if(!q2 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                    {
                        Debug.Log("wrong1");
                        Debug.Log(hit.name);
                        questionNumber += 1;
						q2 = true;
                    }
                }
                break;
            case 1:
			Question[1].gameObject.SetActive(false);
			Question[2].gameObject.SetActive(true);
                if (!q3)
                {
                    if (hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                    {
                        Debug.Log("correct2");
                        Debug.Log(hit.name);
                        AddScore(scoreValus);
                        questionNumber += 1;
						q3 = true;
                    }
                    else if(!q3 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                    {
                        Debug.Log("wrong2");
                        Debug.Log(hit.name);
                        questionNumber += 1;
						q3 = true;
                    }
                }
                break;
            case 2:
                Question[2].gameObject.SetActive(false);
                Question[3].gameObject.SetActive(true);
                if (!q4)
                {
                    if (hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                    {
                        Debug.Log("correct3");
                        Debug.Log(hit.name);
                        AddScore(scoreValus);
                        questionNumber += 1;
						q4 = true;
                    }
                    else if(!q4 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                    {
                        Debug.Log("wrong3");
                        Debug.Log(hit.name);
                        questionNumber += 1;
						q4 = true;
                    }
                }
                break;
            case 3:
                Question[3].gameObject.SetActive(false);
                Question[4].gameObject.SetActive(true);
                if (!q5)
                {
                    if (hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                    {
                        Debug.Log("correct4");
                        Debug.Log(hit.name);
                        AddScore(scoreValus);
                        questionNumber += 1;
						q5 = true;
                    }
                    else if(!q5 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                    {
                        Debug.Log("wrong4");
                        Debug.Log(hit.name);
                        questionNumber += 1;
					q5 = true;
                    }
                }
                break;
            case 4:
                Question[4].gameObject.SetActive(false);
                Question[5].gameObject.SetActive(true);
                if (!q6)
                {
                    if (hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                    {
                        Debug.Log("correct5");
                        Debug.Log(hit.name);
                        AddScore(scoreValus);
                        questionNumber += 1;
						q6 = true;
                    }
                    else if(!q6 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                    {
                        Debug.Log("wrong5");
                        Debug.Log(hit.name);
                        questionNumber += 1;
						q6 = true;
                    }
                }
                break;
            case 5:
                Question[5].gameObject.SetActive(false);
                Question[6].gameObject.SetActive(true);
                if (!q7)
                {
                    if (hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                    {
                        Debug.Log("correct6");
                        Debug.Log(hit.name);
                        AddScore(scoreValus);
                        questionNumber += 1;
						q7 = true;
                    }
                    else if(!q7 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                    {
                        Debug.Log("wrong6");
                        Debug.Log(hit.name);
                        questionNumber += 1;
						q7 = true;
                    }
                }
                break;
            case 6:
                Question[6].gameObject.SetActive(false);
                Question[7].gameObject.SetActive(true);
                if (!q8)
                {
                    if (hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                    {
                        Debug.Log("correct7");
                        Debug.Log(hit.name);
                        AddScore(scoreValus);
                        questionNumber += 1;
						q8 = true;
                    }
                    else if(!q8 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                    {
                        Debug.Log("wrong7");
                        Debug.Log(hit.name);
                        questionNumber += 1;
						q8 = true;
                    }
                }
                break;
            case 7:
                Question[7].gameObject.SetActive(false);
                Question[8].gameObject.SetActive(true);
                if (!q9)
                {
                    if (hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                    {
                        Debug.Log("correct8");
                        Debug.Log(hit.name);
                        AddScore(scoreValus);
                        questionNumber += 1;
						q9 = true;
                    }
                    else if(!q9 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                    {
                        Debug.Log("wrong8");
                        Debug.Log(hit.name);
                        questionNumber += 1;
						q9 = true;
                    }
                }
                break;
            case 8:
                Question[8].gameObject.SetActive(false);
                Question[9].gameObject.SetActive(true);
                if (!q10)
                {
                    if (hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                    {
                        Debug.Log("correct9");
                        Debug.Log(hit.name);
                        AddScore(scoreValus);
                        questionNumber += 1;
						q10 = true;
                    }
                    else if(!q10 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                    {
                        Debug.Log("wrong9");
                        Debug.Log(hit.name);
                        questionNumber += 1;
						q10 = true;
                    }
                }
                break;
            // The last question has no next panel. After it is scored, this case ends the quiz.
            case 9:
                Question[9].gameObject.SetActive(false);
                {
                    if (!q11)
                    {
                        if (hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                        {
                            Debug.Log("Correct10");
                            Debug.Log(hit.name);
                            AddScore(scoreValus);
							questionNumber += 1;
							q11 = true;
                        }
                        else if(!q11 && !hit.gameObject.name.Contains(CorrectAns[questionNumber].gameObject.name))
                        {
                            Debug.Log("wrong10");
                            Debug.Log(hit.name);
                            questionNumber += 1;
						    q11 = true;
                        }
                    }
                    Debug.Log("Show");
                    UI.gameObject.SetActive(true);
                    
                    player.gameObject.SetActive(false);

                    // Score bands: 9 or more uses sprite 0, 7–8 uses 1, 5–6 uses 2, anything lower
                    // uses 3. For example, scorePre 7 gives ImgPopUp[1].
                    if(scorePre >= 9){
                        popupWin.gameObject.GetComponent<Image>().sprite = ImgPopUp[0];
                    }else if(scorePre >= 7 && scorePre <= 8){
                        popupWin.gameObject.GetComponent<Image>().sprite = ImgPopUp[1];
                    }else if(scorePre >= 5 && scorePre <= 6){
                        popupWin.gameObject.GetComponent<Image>().sprite = ImgPopUp[2];
                    }else{
                        popupWin.gameObject.GetComponent<Image>().sprite = ImgPopUp[3];
                    }
                    // Raises saved progress to at least 1 and never lowers it. changImgGuide reads
                    // this value to pick which guide and button to show.
                    if (DataCenter.idLvActive < 1)
                    {
                        DataCenter.idLvActive = 1;
                    }

                    // After ten "keep" contacts i is 10, so these slots hold the touched names in
                    // contact order.
                    DataCenter.keepSelect[0,0] = hit2[0];
                    DataCenter.keepSelect[0,1] = hit2[1];
                    DataCenter.keepSelect[0,2] = hit2[2];
                    DataCenter.keepSelect[0,3] = hit2[3];
                    DataCenter.keepSelect[0,4] = hit2[4];
                    DataCenter.keepSelect[0,5] = hit2[5];
                    DataCenter.keepSelect[0,6] = hit2[6];
                    DataCenter.keepSelect[0,7] = hit2[7];
                    DataCenter.keepSelect[0,8] = hit2[8];
                    DataCenter.keepSelect[0,9] = hit2[9];
                    DataCenter.Pre[0, 0] = DataCenter.tmpStar[0];
                    // The saved score cell, which changImgPop and yourScore read to show the
                    // result.
                    DataCenter.Pre[0, 0] = scorePre;
                    // Saves only after every DataCenter field above is written, so the saved state
                    // includes level, choices and score.
                    DataCenter.OnSave();
                }
                break;
        }
    }

    /// <summary>
    /// Replaces the Image target used by the score-band sprite choice at the end of the quiz.
    /// </summary>
    public void ChangPopUp(GameObject pop){
        popupWin = pop;
    }
}
