/*
 * Runs a drag-and-drop packing mission in which items are dragged into a bag with three slots.
 * When the answer button is used, each packed item that matches one of the three correct items
 * adds a star. Update either moves the dragged item with the pointer and checks for release, or
 * looks for a new press on an item, and then refreshes the answer button. The last entry in items
 * always lands in the last bag slot.
 */
using UnityEngine;
[System.Serializable]
public class SysAns
{
    public GameObject btnAns;
    public BtnSystem sysBtn;
    
    public GameObject itemTrue1;
    public GameObject itemTrue2;
    public GameObject itemTrue3;
    public GameObject iconNotComplete;
    public GameObject missShirt;
    public GameObject popupMiss;
    public UnityEngine.UI.Image imgRenderPopup;
    public Sprite[] imgPopup;

    /// <summary>
    /// Hidden from the inspector and raised at answer time by one for each bag slot holding a
    /// correct item.
    /// </summary>
    [HideInInspector] public int star;
}

public class MissionShirt : MonoBehaviour
{
    //---------------------
    public GameObject[] items;
    public GameObject bag;
    private int idDragItem = -1;
    private Vector3 posStartDrag;
    /// <summary>
    /// Each item's original position, captured in Start. Used when an item leaves the bag or finds
    /// no free slot.
    /// </summary>
    private Vector3[] posStartItems;
    public Transform[] posAns;
    public SysAns sysAns;


    int countAns = 3;
    /// <summary>
    /// Three bag slots in order; a null slot is empty, and each slot index matches a posAns entry.
    /// </summary>
    GameObject[] itemBag = new GameObject[3];
    // Use this for initialization
    void Start()
    {
        posStartItems = new Vector3[items.Length];

        for (int i = 0; i < items.Length; i++)
        {
            posStartItems[i] = items[i].transform.position;
        }

        idDragItem = -1;
    }

    // Update is called once per frame
    void Update()
    {

        if (idDragItem != -1)
        {
            Vector3 mpItem = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // A z of -3 applies only while dragging; it is replaced by the item's start z once the
            // item is dropped.
            mpItem = new Vector3(mpItem.x, mpItem.y, -3);
            items[idDragItem].transform.position = mpItem;
            OnUp();
        }
        else
        {
            OnDown();
        }

        OnAns();
    }

    void OnAns()
    {
        bool isCheck = false;
        for (int i = 0; i < itemBag.Length; i++)
        {
            if (itemBag[i] != null)
            {
                isCheck = true;
            }
        }
        // The answer button is visible only while at least one slot is filled.
        sysAns.btnAns.SetActive(isCheck);


        // For example, with slots holding itemTrue1, itemTrue3 and a wrong item, star increases by
        // 2 and imgPopup[star] is shown, so imgPopup needs indexes up to 3.
        if (sysAns.sysBtn.userBtn && isCheck)
        {
            for (int i = 0; i < itemBag.Length; i++)
            {
                if (itemBag[i] == sysAns.itemTrue1 || itemBag[i] == sysAns.itemTrue2 || itemBag[i] == sysAns.itemTrue3)
                {
                    sysAns.star++;
                }
            }
            // Stored in tmpStar[0], the first of the three slots that GameController resets to -1.
            DataCenter.tmpStar[0] = sysAns.star;
            sysAns.popupMiss.SetActive(true);
            sysAns.imgRenderPopup.sprite = sysAns.imgPopup[sysAns.star];
            DataCenter.countMiss--;
            Debug.Log("ภารกิจ1");
            Debug.Log(DataCenter.countMiss);
            sysAns.iconNotComplete.SetActive(false);
            sysAns.missShirt.SetActive(false);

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
                // Picks item i when OverlapPoint at the touch or click point returns that item's
                // own collider.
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

    void OnUp()
    {
        // isOn becomes true when a single touch ends or the left mouse button is released in this
        // frame.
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
            // The drop area is the bag's renderer bounds centred on its transform; wd and hd are
            // half the width and half the height.
            Vector2 mpItem = new Vector2(items[idDragItem].transform.position.x, items[idDragItem].transform.position.y);
            //ขนาดของกล่อง
            float wd = bag.GetComponent<Renderer>().bounds.size.x / 2;
            float hd = bag.GetComponent<Renderer>().bounds.size.y / 2;
            //พิกัด กล่อง

            Vector2 posBag = new Vector2(bag.transform.position.x, bag.transform.position.y);
            //ตำแหน่งในเสื้อ
            int idPos = -1;
            //นับ
            for (int i = 0; i < itemBag.Length; i++)
            {
                // idPos shows whether the dragged item already sits in a slot, so moving a packed
                // item can be told apart from a new placement.
                if (items[idDragItem] == itemBag[i])
                {
                    idPos = i;
                }
            }
            if (mpItem.x > posBag.x - wd &&
                    mpItem.x < posBag.x + wd &&
                    mpItem.y > posBag.y - hd &&
                    mpItem.y < posBag.y + hd)
            {
                //----------------------------------------------
                if (idPos == -1)
                {
                    //ตรวจก่อนวาง
                    for (int i = 0; i < itemBag.Length; i++)
                    {
                        // A new item takes the first empty slot; with slots [A, null, null] it
                        // goes to slot 1.
                        if (itemBag[i] == null)
                        {
                            idPos = i;
                            break;
                        }
                    }
                    //----------------------------------------------
                    //ตรวจหลังวาง
                    if (idPos != -1)
                    {
                        // With slots [A, null, B], dropping the last item L gives [A, B, L]: L
                        // takes slot 2 and B moves into the free slot.
                        if (idDragItem == items.Length - 1)
                        {
                            if (idPos != itemBag.Length - 1)
                            {
                                GameObject itPos = itemBag[itemBag.Length - 1];
                                itemBag[itemBag.Length - 1] = items[idDragItem];
                                itemBag[idPos] = itPos;
                            }
                            else
                            {
                                itemBag[idPos] = items[idDragItem];
                            }
                        }
                        else
                        {
                            itemBag[idPos] = items[idDragItem];
                        }

                        for (int i = 0; i < itemBag.Length; i++)
                        {
                            if (itemBag[i] != null)
                            {
                                itemBag[i].transform.position = posAns[i].position;
                            }
                        }

                    }
                    else
                    {
                        // The bag is full, so the item returns to its original spot.
                        items[idDragItem].transform.position = posStartItems[idDragItem];
                    }
                    //----------------------------------------------
                }
                else
                {
                    // An item already in the bag that is dropped on the bag again goes back to
                    // where this drag began.
                    items[idDragItem].transform.position = posStartDrag;
                }

                Vector3 tmpPos = new Vector3(items[idDragItem].transform.position.x, items[idDragItem].transform.position.y, posStartItems[idDragItem].z);
                items[idDragItem].transform.position = tmpPos;

            }
            else
            {
                if (idPos == -1)
                {
                    //ไม่งาน
                }
                //null
                else
                {
                    // Dragging a packed item off the bag frees its slot; either way, the item
                    // returns to its original position.
                    itemBag[idPos] = null;
                }
                items[idDragItem].transform.position = posStartItems[idDragItem];
            }

            idDragItem = -1;
        }
    }


}
