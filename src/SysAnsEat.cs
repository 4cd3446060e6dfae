/*
 * Groups inspector references for an answer button, popup and completion icons, plus a hidden star
 * count.
 */
using UnityEngine;
[System.Serializable]
public class SysAnsEat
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
