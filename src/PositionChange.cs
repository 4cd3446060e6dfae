/*
 * A serializable settings group, so Unity can edit and store it on components.
 */
using UnityEngine;

[System.Serializable]
public class PositionChange
{
    public bool use;             //การเปลี่ยน Position
    public Vector3 position;     //Position
    public float scaleX;         //การฟิต
}
