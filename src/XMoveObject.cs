/*
 * Slides the object back and forth along x at speed units per second. State 0 moves it right and
 * state 1 moves it left. checkPosition flips state once x goes past highPos or below lowPos.
 */
using UnityEngine;

public class XMoveObject : MonoBehaviour {

	public int state;
    public float speed;
    public int highPos;
    public int lowPos;

    /// <summary>
    /// Copy of the starting position. Only its x changes, so y and z stay fixed, and it overwrites
    /// any other change to the position every frame.
    /// </summary>
    private Vector3 move;
    // Use this for initialization
    void Start () {
		move = transform.position;
    }
	
	// Update is called once per frame
	void Update () {
		onPlatform ();
		checkPosition ();
	}

	void moveUp () {
		move.x += speed * Time.deltaTime;
		transform.position = move;
	}

	void moveDown () {
		move.x -= speed * Time.deltaTime;
		transform.position = move;
	}

	void onPlatform () {
		if (state == 0) {
			moveUp ();
		} 
		else {
			moveDown ();
		}
	}

	void checkPosition () {
		if (transform.position.x > highPos) {
			state = 1;
		} else if (transform.position.x < lowPos) {
			state = 0;
		}
	}
}
