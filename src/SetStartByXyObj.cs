/*
 * During Awake, moves this object to obj's x and y while keeping its own z.
 */
using UnityEngine;

public class SetStartByXyObj : MonoBehaviour {

	public GameObject obj;

	void Awake () {
		transform.position = new Vector3 (obj.transform.position.x, obj.transform.position.y , transform.position.z);
	}
	
}
