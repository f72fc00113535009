/*
 * Counts the level clock down from StaticClass.timeleftmins and StaticClass.timeleftsec and writes
 * it to a text label as minutes:seconds. Update starts one Timer coroutine at a time, guarded by
 * once, while the game-over panel is hidden and the level is not won. Each run waits one second,
 * ticks once, then clears once so that the next frame starts another run.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TimerHandler : MonoBehaviour {

	public Text timer;
	float minutes;
	float seconds;
	public GameObject gameOver;
	bool once;
	bool over;

	// Use this for initialization
	void Start () {
		minutes = StaticClass.timeleftmins;
		seconds = StaticClass.timeleftsec;
	}
	
	// Update is called once per frame
	void Update () {
		if (!gameOver.activeSelf) {
			if (StaticClass.levelWin == false) {
				if (once == false) {
					once = true;
					StartCoroutine (Timer());
				}
			}
		}
	}

	/// <summary>
	/// Trace from 1:00: seconds is 0, so minutes becomes 0 and seconds becomes 59, showing "0:59".
	/// Reaching 0:00 is only caught at the start of the next run, which sets timeScale to 0. The
	/// scaled WaitForSeconds then does not finish, so the countdown stops there.
	/// </summary>
	IEnumerator Timer(){
        if (minutes <= 0 && seconds <= 0)
        {
            gameOver.SetActive(true);
            Time.timeScale = 0f;
            StaticClass.paused = true;
        }
        yield return new WaitForSeconds(1);
        if (seconds <= 0)
        {
            minutes--;
            seconds = 59;
        }
        else if (seconds >= 0)
        {
            seconds--;
        }
        // Seconds are shown with two digits, so 1:05 appears as "1:05".
        timer.text = minutes.ToString() + ":" + seconds.ToString("00");
		once = false;
	}
}
