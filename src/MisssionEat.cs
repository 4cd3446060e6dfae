/*
 * Runs a tap-through meal mission. Each tap raises a counter, which swaps the plate sprite and
 * moves a highlighted progress dot along. At set taps it also changes the visible character and
 * the speech sprite. OnAns, the answer handler, turns the current tap count into a 0–3 star
 * rating, shows the result popup through the shared SysAnsEat object, and writes the stars into
 * DataCenter before saving. Taps in the middle of the sequence score best, so stopping too early
 * or too late loses stars.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Sprites;

public class MisssionEat : MonoBehaviour
{
    public int speed;
    public GameObject[] dot;
    public GameObject[] People;
    public int clickNumber;
    public GameObject ClickBtn;
    public GameObject btnChat;
    public Sprite[] rice;
    public Sprite[] chat;
    public SysAnsEat sysAns;

    // Use this for initialization
    void Start()
    {
        Debug.Log("เข้า");
        // Start resets to step 0 and hides the answer button, so no rating can be taken before the
        // first tap.
        clickNumber = 0;
        ClickBtn.gameObject.GetComponent<Image>().sprite = rice[0];
        dot[0].gameObject.SetActive(true);
        sysAns.btnAns.SetActive(false);
        btnChat.gameObject.GetComponent<SpriteRenderer>().sprite = chat[0];
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Click()
    {
        Debug.Log("กด");
        // ChangeImgRice reads the new count, so the increment must come first. Each step only
        // assigns fixed sprites and active flags, so calling it again for the same count gives the
        // same state.
        clickNumber++;
        ChangeImgRice();
        ChangeImgRice();
    }

    public void ChangeImgRice()
    {

        // Counts 1 to 10 hand the active dot from index count-1 to index count. Count 7 is the
        // exception: it only vibrates and changes the speech sprite. From count 8 on, the dot
        // index is one behind the count, so count 8 lights dot[7]. Counts above 10 match no branch
        // and change nothing.
        if (clickNumber == 1)
        {
            Debug.Log("กด1");
            ClickBtn.gameObject.GetComponent<Image>().sprite = rice[1];
            dot[0].gameObject.SetActive(false);
            dot[1].gameObject.SetActive(true);
            // The answer button appears on the first tap, so OnAns can rate any count from 1
            // upward.
            sysAns.btnAns.SetActive(true);
        }
        else if (clickNumber == 2)
        {
            Debug.Log("กด2");
            ClickBtn.gameObject.GetComponent<Image>().sprite = rice[2];
            dot[1].gameObject.SetActive(false);
            dot[2].gameObject.SetActive(true);
        }
        else if (clickNumber == 3)
        {
            Debug.Log("กด3");
            ClickBtn.gameObject.GetComponent<Image>().sprite = rice[3];
            dot[2].gameObject.SetActive(false);
            dot[3].gameObject.SetActive(true);
        }
        else if (clickNumber == 4)
        {
            Debug.Log("กด4");
            ClickBtn.gameObject.GetComponent<Image>().sprite = rice[4];
            dot[3].gameObject.SetActive(false);
            dot[4].gameObject.SetActive(true);
            // Count 4 swaps People[0] for People[1], and count 8 later swaps People[1] for
            // People[2].
            People[1].gameObject.SetActive(true);
            People[0].gameObject.SetActive(false);
            btnChat.gameObject.GetComponent<SpriteRenderer>().sprite = chat[1];
        }
        else if (clickNumber == 5)
        {
            Debug.Log("กด5");
            ClickBtn.gameObject.GetComponent<Image>().sprite = rice[5];
            dot[4].gameObject.SetActive(false);
            dot[5].gameObject.SetActive(true);
        }
        else if (clickNumber == 6)
        {
            Debug.Log("กด6");
            ClickBtn.gameObject.GetComponent<Image>().sprite = rice[6];
            dot[5].gameObject.SetActive(false);
            dot[6].gameObject.SetActive(true);
        }
        else if (clickNumber == 7)
        {
            Handheld.Vibrate();
            btnChat.gameObject.GetComponent<SpriteRenderer>().sprite = chat[2];
        }
        else if (clickNumber == 8)
        {
            Debug.Log("กด7");
            ClickBtn.gameObject.GetComponent<Image>().sprite = rice[7];
            dot[6].gameObject.SetActive(false);
            dot[7].gameObject.SetActive(true);
            People[2].gameObject.SetActive(true);
            People[1].gameObject.SetActive(false);
            
        }
        else if (clickNumber == 9)
        {
            Debug.Log("กด8");
            ClickBtn.gameObject.GetComponent<Image>().sprite = rice[8];
            dot[7].gameObject.SetActive(false);
            dot[8].gameObject.SetActive(true);
        }
        else if (clickNumber == 10)
        {
            Debug.Log("กด9");
            ClickBtn.gameObject.GetComponent<Image>().sprite = rice[9];
            dot[8].gameObject.SetActive(false);
            dot[9].gameObject.SetActive(true);
            // At count 10 the tap button is hidden, so Click cannot push the count past 10.
            ClickBtn.gameObject.SetActive(false);

        }
    }

    public void OnAns()
    {
        Debug.Log("เข้าคำตอบ");
        // Counts 4–7 give 3 stars, 3 or 8 give 2, 2 or 9 give 1, and 1 or 10 give 0. Each branch
        // uses the imgPopup entry whose index equals its star count. At count 0 no branch matches,
        // and sysAns.star keeps its previous value.
        if (sysAns.btnAns != null)
        {
            Debug.Log("ตอบ");
                if(clickNumber >= 4 && clickNumber <= 7)
                {
                    Debug.Log("3 ดาว");
                    sysAns.imgRenderPopup.sprite = sysAns.imgPopup[3];
                    sysAns.star = 3;
                }
                else if (clickNumber == 3 || clickNumber == 8)
                {
                    Debug.Log("2 ดาว");
                    sysAns.imgRenderPopup.sprite = sysAns.imgPopup[2];
                    sysAns.star = 2;
                }
                else if (clickNumber == 2 || clickNumber == 9)
                {
                    Debug.Log("1 ดาว");
                    sysAns.imgRenderPopup.sprite = sysAns.imgPopup[1];
                    sysAns.star = 1;
                }
                else if (clickNumber == 1 || clickNumber == 10)
                {
                    Debug.Log("0 ดาว");
                    sysAns.imgRenderPopup.sprite = sysAns.imgPopup[0];
                    sysAns.star = 0;
                }
        }
        // The star value is copied to tmpStar[1] and then to lvMisStar[2, 1] before OnSave, so the
        // rating shown in the popup is the one saved.
        DataCenter.tmpStar[1] = sysAns.star;
        sysAns.popupMiss.SetActive(true);
        // countMiss drops by one on every call of OnAns.
        DataCenter.countMiss--;
        Debug.Log(DataCenter.countMiss);
        Debug.Log("ภารกิจ2");
        sysAns.iconNotComplete.SetActive(false);
        sysAns.missAll.SetActive(false);
        DataCenter.lvMisStar[2, 1] = DataCenter.tmpStar[1];
        DataCenter.OnSave();
    }
}
