/*
 * Shows the player's answers to ten questions on ten UI Text labels. Start puts placeholder text
 * in each label. Update then rewrites every label each frame from row 0 of the shared
 * DataCenter.keepSelect table, so the display follows whatever other code stores there.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnsPlayer : MonoBehaviour
{
    /// <summary>
    /// Must hold at least ten assigned labels, where index i shows question i+1; with fewer
    /// entries, Start throws on the first missing index.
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
        // Rebuilt every frame rather than on change, because nothing here is notified when
        // keepSelect changes; columns 0 to 9 map to labels 0 to 9.
        yourText[0].text = "ข้อ1 " + DataCenter.keepSelect[0, 0];
        yourText[1].text = "ข้อ2 " + DataCenter.keepSelect[0, 1];
        yourText[2].text = "ข้อ3 " + DataCenter.keepSelect[0, 2];
        yourText[3].text = "ข้อ4 " + DataCenter.keepSelect[0, 3];
        yourText[4].text = "ข้อ5 " + DataCenter.keepSelect[0, 4];
        yourText[5].text = "ข้อ6 " + DataCenter.keepSelect[0, 5];
        yourText[6].text = "ข้อ7 " + DataCenter.keepSelect[0, 6];
        yourText[7].text = "ข้อ8 " + DataCenter.keepSelect[0, 7];
        yourText[8].text = "ข้อ9 " + DataCenter.keepSelect[0, 8];
        yourText[9].text = "ข้อ10 " + DataCenter.keepSelect[0, 9];
    }
}
