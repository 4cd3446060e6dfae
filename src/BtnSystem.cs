/*
 * Sits on a mission's answer button: userBtn turns true when the player taps it, and the mission
 * reads it each frame.
 */
using UnityEngine;

public class BtnSystem : MonoBehaviour
{
    public bool userBtn;

    //onClick ของปุ่มตอบ
    public void OnClickBtn()
    {
        Debug.Log("กดตอบ");
        userBtn = true;
    }
}
