/*
 * Starts a coroutine that, after startWait seconds, endlessly clones obj at one fixed spot every
 * spawnWait seconds, making each clone a child of this object.
 */
using UnityEngine;
using System.Collections;

public class ConeObject : MonoBehaviour {

	public GameObject obj;

	public int countObj;
	public float spawnWait;
	public float startWait;

	public Vector3 spawnValues;




	void Start() {
		StartCoroutine(SpawnWaves());

	}

	IEnumerator SpawnWaves() {
		yield return new WaitForSeconds (startWait);
		while (true) {
				for (int i = 0; i < countObj; i++) {
					// spawnValues.z is ignored; clones always spawn at z 0.
					Vector3 spawnPosition = new Vector3 (spawnValues.x, spawnValues.y, 0);
					Quaternion spawnRotation = Quaternion.identity;
					GameObject choice = Instantiate (obj, spawnPosition, spawnRotation);
					choice.gameObject.transform.parent = gameObject.transform;
					yield return new WaitForSeconds (spawnWait);
				}
				// With a zero or negative count the loop body never waits, so this per-frame yield
				// keeps the endless loop from freezing the game.
				if (countObj <= 0)
					yield return null;
		}
	}
}
