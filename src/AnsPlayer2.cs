/*
 * Shows the same ten-label answer display as AnsPlayer, but reads row 4 of DataCenter.keepSelect
 * instead of row 0. Start sets placeholder text, and Update overwrites all ten labels from that
 * row every frame, so the labels always match the stored selections.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnsPlayer2 : MonoBehaviour
{
    /// <summary>
    /// Needs at least ten labels in order; label i shows keepSelect[4, i].
    /// </summary>
    public Text[] yourText;
    // Use this for initialization
    void Start()
    {
        yourText[0].text = "ข้อ1 ยังไม่ตอบ";
        yourText[1].text = "ข้อ2  ยังไม่ตอบ";
        yourText[2].text = "ข้อ3  ยังไม่ตอบ";
        yourText[3].text = "ข้อ4 ยังไม่ตอบ ";
        yourText[4].text = "ข้อ5 ยังไม่ตอบ ";
        yourText[5].text = "ข้อ6 ยังไม่ตอบ ";
        yourText[6].text = "ข้อ7 ยังไม่ตอบ ";
        yourText[7].text = "ข้อ8 ยังไม่ตอบ ";
        yourText[8].text = "ข้อ9 ยังไม่ตอบ ";
        yourText[9].text = "ข้อ10 ยังไม่ตอบ ";
    }

    // Update is called once per frame
    void Update()
    {
        // The row index 4 is fixed, so this component only ever shows that one row of the table,
        // whatever level is loaded.
        yourText[0].text = "ข้อ1 " + DataCenter.keepSelect[4, 0];
        yourText[1].text = "ข้อ2 " + DataCenter.keepSelect[4, 1];
        yourText[2].text = "ข้อ3 " + DataCenter.keepSelect[4, 2];
        yourText[3].text = "ข้อ4 " + DataCenter.keepSelect[4, 3];
        yourText[4].text = "ข้อ5 " + DataCenter.keepSelect[4, 4];
        yourText[5].text = "ข้อ6 " + DataCenter.keepSelect[4, 5];
        yourText[6].text = "ข้อ7 " + DataCenter.keepSelect[4, 6];
        yourText[7].text = "ข้อ8 " + DataCenter.keepSelect[4, 7];
        yourText[8].text = "ข้อ9 " + DataCenter.keepSelect[4, 8];
        yourText[9].text = "ข้อ10 " + DataCenter.keepSelect[4, 9];
    }
}
