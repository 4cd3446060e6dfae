/*
 * Runs a drag-and-drop mission in which each item dropped onto areaAns disappears, raises the star
 * count by one, and plays a background animation chosen by the item's index for timeWait seconds.
 * A drop outside the area, or while an animation is still playing, sends the item back to where
 * its drag began. Update handles dragging or pick-up, steps the animation while waiting, then
 * checks whether the answer button has been used to record the stars.
 */
using UnityEngine;
using System;
[System.Serializable]
public class SysAnsBath
{
    public GameObject btnAns;
    public BtnSystem sysBtn;
    public GameObject iconNotComplete;
    public GameObject missAll;
    public GameObject popupMiss;
    public UnityEngine.UI.Image imgRenderPopup;
    public Sprite[] imgPopup;

    [HideInInspector] public int star;
}

public class MisssionBath : MonoBehaviour
{
    //---------------------
    public GameObject[] items;
    public GameObject areaAns;
    private Vector3 posStartDrag;


    /// <summary>
    /// True from a successful drop until OnEndAni runs; it blocks further drops and drives
    /// onAnimate.
    /// </summary>
    private bool wait;
    public float timeWait;
    private int idPic;
    private int countArrAni;


    public float aniRate;
    /// <summary>
    /// Time.time at which the next animation frame is due.
    /// </summary>
    private float aniNextTime;

    public SpriteRenderer imgRenderBg;
    public Sprite imgDefault;
    public Sprite[] imgAni1;
    public Sprite[] imgAni2;
    public Sprite[] imgAni3;
    public SysAnsBath sysAns;


    private int idDragItem = -1;

    // Use this for initialization
    void Start()
    {

        idDragItem = -1;
    }

    // Update is called once per frame
    void Update()
    {


        if (idDragItem != -1)
        {
            Vector3 mpItem = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mpItem = new Vector3(mpItem.x, mpItem.y, -3);
            items[idDragItem].transform.position = mpItem;
            OnUp();
        }
        else
        {
            OnDown();
        }

        if (wait)
        {
            onAnimate();
        }

        OnAns();
    }

    void OnAns()
    {
        if (sysAns.sysBtn.userBtn)
        {
            // The stars go into tmpStar[1]; imgPopup is indexed by star, so it needs one entry per
            // possible count.
            DataCenter.tmpStar[1] = sysAns.star;
            sysAns.popupMiss.SetActive(true);
            sysAns.imgRenderPopup.sprite = sysAns.imgPopup[sysAns.star];
            DataCenter.countMiss--;
            sysAns.iconNotComplete.SetActive(false);
            sysAns.missAll.SetActive(false);
        }
    }


    void onAnimate()
    {

        // Frames advance every aniRate seconds, so with aniRate 0.1 a four-frame sequence cycles
        // in about 0.4 seconds.
        if (Time.time > aniNextTime)
        {
            aniNextTime = Time.time + aniRate;
            Sprite[] tmpImg;
            // Item indexes 0 and 1 pick imgAni1 and imgAni2; any other index uses imgAni3.
            if (idPic == 0)
            {
                tmpImg = imgAni1;
            }
            else if (idPic == 1)
            {
                tmpImg = imgAni2;
            }
            else
            {
                tmpImg = imgAni3;
            }

            imgRenderBg.sprite = tmpImg[countArrAni];
            countArrAni++;

            // Wraps to the first frame, so the sequence loops until OnEndAni restores imgDefault.
            if (countArrAni >= tmpImg.Length)
            {
                countArrAni = 0;
            }
        }
    }

    void OnEndAni()
    {
        wait = false;
        imgRenderBg.sprite = imgDefault;
    }
    void OnUp()
    {
        bool isOn = false;

        //แตะหน้าจอ
        if (Input.touchCount == 1)
        {

            if (Input.touches[0].phase == TouchPhase.Ended)
            {
                isOn = true;
            }
        }
        //คลิกหน้าจอ
        if (Input.GetMouseButtonUp(0))
        {
            isOn = true;
        }


        if (isOn)
        {
            // The drop test compares the dragged item's centre against the renderer bounds of
            // areaAns.
            Vector2 mpItem = new Vector2(items[idDragItem].transform.position.x, items[idDragItem].transform.position.y);
            //ขนาดของกล่อง
            float wd = areaAns.GetComponent<Renderer>().bounds.size.x / 2;
            float hd = areaAns.GetComponent<Renderer>().bounds.size.y / 2;
            //พิกัด กล่อง

            Vector2 posArea = new Vector2(areaAns.transform.position.x, areaAns.transform.position.y);
            //นับ

            if (mpItem.x > posArea.x - wd &&
                    mpItem.x < posArea.x + wd &&
                    mpItem.y > posArea.y - hd &&
                    mpItem.y < posArea.y + hd && !wait)
            {
                // The item is deactivated rather than returned, so OverlapPoint no longer finds it
                // and it cannot be picked again.
                items[idDragItem].SetActive(false);
                wait = true;
                idPic = idDragItem;
                countArrAni = 0;

                // OnEndAni is called by name after timeWait seconds to stop the animation.
                Invoke("OnEndAni", timeWait);
                sysAns.star++;
                sysAns.btnAns.SetActive(true);

            }
            else
            {
                // posStartDrag was captured in OnDown when the item was picked.
                items[idDragItem].transform.position = posStartDrag;
            }

            idDragItem = -1;
        }
    }

    void OnDown()
    {
        for (int i = 0; i < items.Length; i++)
        {
            //แตะหน้าจอ
            if (Input.touchCount == 1)
            {
                Vector3 tPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 tPos2 = new Vector2(tPos.x, tPos.y);
                // Touch and mouse are both checked; a single touch over an item's own collider
                // selects it.
                if (items[i].GetComponent<Collider2D>() == Physics2D.OverlapPoint(tPos2))
                {
                    idDragItem = i;
                }
            }
            //คลิกหน้าจอ
            if (Input.GetMouseButtonDown(0))
            {
                Vector3 tPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                Vector2 tPos2 = new Vector2(tPos.x, tPos.y);
                if (items[i].GetComponent<Collider2D>() == Physics2D.OverlapPoint(tPos2))
                {
                    idDragItem = i;
                }
            }
        }

        if (idDragItem != -1)
        {
            posStartDrag = items[idDragItem].transform.position;
        }
    }


}
