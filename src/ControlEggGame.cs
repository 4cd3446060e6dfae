/*
 * Starts a coroutine that, after startWait seconds, endlessly drops Egg clones every spawnWait
 * seconds at random horizontal positions, left unparented at the scene root.
 */
using UnityEngine;
using System.Collections;

public class ControlEggGame : MonoBehaviour
{

	public GameObject Egg;

	public int EggCount;
	public float spawnWait;
	public float startWait;

	public Vector3 spawnValues;

		


		void Start() {
			StartCoroutine (SpawnWaves ());

		}
		//Spawn the egg
		IEnumerator SpawnWaves() {
			yield return new WaitForSeconds (startWait);
			while (true) {
				for (int i = 0; i < EggCount; i++) {
					// x is drawn between 18 and 30, y comes from spawnValues.y and z is always 0.
					Vector3 spawnPosition = new Vector3 (Random.Range(18.0f,30.0f), spawnValues.y, 0);
					Quaternion spawnRotation = Quaternion.identity;
					Instantiate (Egg, spawnPosition, spawnRotation);
					yield return new WaitForSeconds (spawnWait);
				}
				// Keeps a zero or negative EggCount from spinning forever within one frame.
				if (EggCount <= 0)
					yield return null;
			}
		}
	}
