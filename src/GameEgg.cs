/*
 * Moves a catcher sideways by device tilt, counts the eggs that touch it, and swaps the box and
 * number sprites to match the score. Each egg collision plays a sound, destroys the egg and adds
 * scoreValus to score, which also refreshes the text. When score reaches 4, the game object is
 * hidden and MissionEgg.instance.recept() records the mission result. The score is also written to
 * the keep preference every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameEgg : MonoBehaviour {
    public float speed;
    public GameObject hit;
    public int score;
    public int scoreValus;
    public Text scoreText;
    public Sprite[] box;
    public GameObject number;
    public Sprite[] numberSprite;
    public int Finish;
    public Text Confirm;
    public GameObject game;

    // Use this for initialization
    void Start ()
    {
        gameObject.GetComponent<SpriteRenderer>().sprite = box[0];
        number.gameObject.GetComponent<SpriteRenderer>().sprite = numberSprite[0];
        Finish = 0;
        PlayerPrefs.SetInt("keep", 0);
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Only the x tilt is used, scaled by speed and frame time, so movement does not depend on
        // frame rate and vertical tilt is ignored.
        transform.Translate(new Vector2(Input.acceleration.x, 0) * speed * Time.deltaTime);
        changBox();
        PlayerPrefs.SetInt("keep", score);


    }

    public void count(int newScoreValus)
    {
        Debug.Log("เก็บคะแนน");
        score += newScoreValus;
        UpdateScore();

    }

    void UpdateScore()
    {
        scoreText.text = score.ToString();
    }
    public void OnTriggerEnter2D(Collider2D other)
    {
        hit = other.gameObject;
        if (hit.tag == "Egg")
        {
            GameObject.Find("AudioController").GetComponent<AudioControl>().playSFXCustom(13);
            Destroy(other.gameObject);
            count(scoreValus);

            


        }
    }
    public void changBox()
    {
        // Scores 0 to 4 map directly to box and numberSprite indices, so both arrays need at least
        // five entries; any other score leaves the sprites unchanged.
        if (score == 0)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = box[0];
            number.gameObject.GetComponent<SpriteRenderer>().sprite = numberSprite[0];
        }
        else if (score == 1)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = box[1];
            number.gameObject.GetComponent<SpriteRenderer>().sprite = numberSprite[1];
        }
        else if (score == 2)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = box[2];
            number.gameObject.GetComponent<SpriteRenderer>().sprite = numberSprite[2];

            
        }
        else if (score == 3)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = box[3];
            number.gameObject.GetComponent<SpriteRenderer>().sprite = numberSprite[3];


        }
        else if (score == 4)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = box[4];
            number.gameObject.GetComponent<SpriteRenderer>().sprite = numberSprite[4];
            // Reaching 4 hides the game object and hands off to MissionEgg, which stores the star
            // rating and saves.
            game.gameObject.SetActive(false);
            MissionEgg.instance.recept();



        }


    }
}
