/*
 * Counts play time while the static close flag is false and shows it as minutes and seconds.
 * stoptime's click sets close to freeze the count, and showTime copies the displayed text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TimeAll : MonoBehaviour {

	public static TimeAll instance;

	public static Text allTime2 = null;
    public float time;
	public Text allTime;
	public static bool close;
	private void Awake() {
        // close is set in Awake and cleared in Start, so counting begins only after Start runs.
        close = true;
		instance = this;
	}
    // Use this for initialization
    void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		close = false;
    }
	
	// Update is called once per frame
	void Update () {
		if (!close) {
			time += Time.deltaTime;
			allTime.text = (Math.Round (time, 2)).ToString ();
			// Example: time 125.7 gives minutes floor(125.7/60) = 2, shown as "02", and seconds
			// floor(125.7 % 60) = 5, shown as "05".
			allTime.text = "เวลาที่ใช้ "+Math.Floor(time/60).ToString ("00") + " : " + Math.Floor(time%60).ToString ("00") + " นาที";
		}
    }

    
}
