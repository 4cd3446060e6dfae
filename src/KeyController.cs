/*
 * A pickup key: once the object named Player touches it, it plays a sound, spawns an explosion
 * effect, hides its sparkle and then follows above the player. While carried, it checks every
 * frame whether the player is within spaceX by spaceY of targetLock. If so, it shows targetOpen,
 * hides the lock object and button, and disables itself.
 */
using UnityEngine;

public class KeyController : MonoBehaviour {
    public int song;
    public GameObject explosion;
    bool active = false;
    public float spaceX;
    public float spaceY;
    public Transform targetLock;
    public GameObject targetOpen;
    public GameObject targetLockObj;
    public GameObject targetLockBtn;
    public GameObject Bling;
    public bool bgm = true;
    
    // Update is called once per frame
    void Update ()
    {
        if (active)
        {
            // Reads DataCenter.plyObj, which GameController sets in Start, and keeps the key 2.5
            // units above the player.
            transform.position = new Vector3(DataCenter.plyObj.transform.position.x,
                                             DataCenter.plyObj.transform.position.y + 2.5f,
                                             DataCenter.plyObj.transform.position.z);

            Vector3 pos = DataCenter.plyObj.transform.position;
            Vector3 pos2 = targetLock.position;

            // This is a strict box test: with spaceX 1 and the player at x 3, the lock passes only
            // for x strictly between 2 and 4.
            if (pos.x + spaceX > pos2.x && pos.x - spaceX < pos2.x &&
                pos.y + spaceY > pos2.y && pos.y - spaceY < pos2.y)
            {
                targetOpen.SetActive(true);
                targetLockObj.SetActive(false);
                targetLockBtn.SetActive(false);
                gameObject.SetActive(false);
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.name == "Player")
        {
            active = true;
            Instantiate(explosion, transform.position, transform.rotation);
            Bling.gameObject.SetActive(false);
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
}
