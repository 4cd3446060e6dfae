/*
 * Moves the object up and down at speed units per second: state 0 climbs and any other state
 * descends. After each move the height is checked against highPos and lowPos to flip the state.
 * For example, with lowPos 0 and highPos 5, it climbs until y passes 5, then sinks until y drops
 * below 0.
 */
using UnityEngine;

public class MoveObject : MonoBehaviour
{
    public int state;
    public float speed;
    public int highPos, lowPos;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        onPlatform();
        checkPosition();
    }
    void moveUp()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y + speed * Time.deltaTime, transform.position.z);
    }
    void moveDown()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y - speed * Time.deltaTime, transform.position.z);
    }
    void onPlatform()
    {
        if (state == 0)
        {
            moveUp();
        }
        else
        {
            moveDown();
        }
    }
    void stop()
    {
        transform.position = transform.position;
    }
    void checkPosition()
    {
        if (transform.position.y > highPos)
        {
            state = 1;
        }
        else if (transform.position.y < lowPos)
        {
            state = 0;
        }
    }
}
