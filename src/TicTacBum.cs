/*
 * Runs the shared SuperChronos clock and shows it as text. Init runs when CastInitTime is raised;
 * it records the mode and the start moment. After that, each Update derives CurrentTime from
 * TotalTime and the elapsed seconds, then formats it. SumTime runs when CastGetTime is raised; it
 * adds seconds to TotalTime and flashes a "+N" tag. Both handlers are subscribed only while this
 * component is enabled.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TicTacBum : MonoBehaviour {

	public Text Times;
	public GameObject plus;

	bool isStarted;

	IEnumerator ShowTagAndBlink (string tag) {
		// The loop runs four times (i = 0 to 3) at 0.2 s per pass, so the tag blinks for about 0.8
		// s.
		for (int i = 0; i <= 3; i++) {
			plus.SetActive(true);
			plus.GetComponent<Text>().text = tag;
			yield return new WaitForSeconds(0.15f);
			plus.SetActive(false);
			yield return new WaitForSeconds(0.05f);
		}
	}

	void OnEnable () {
		SuperChronos.OnInitTime += Init;
		SuperChronos.OnGetTime += SumTime;
	}

	void OnDisable () {
		SuperChronos.OnInitTime -= Init;
		SuperChronos.OnGetTime -= SumTime;
	}

	void Start () {
		
	}

	void Update () {
		if (isStarted) {
			SuperChronos.TimeInScene = Time.time - SuperChronos.TimeStarted;
			if (SuperChronos.timeMode == SuperChronos.timeModes.decrease)
				SuperChronos.CurrentTime = SuperChronos.TotalTime - SuperChronos.TimeInScene;
			else if (SuperChronos.timeMode == SuperChronos.timeModes.increase)
				SuperChronos.CurrentTime = SuperChronos.TotalTime + SuperChronos.TimeInScene;
			ShowTimeFormat();
		}
	}

	void Init (float initTime, SuperChronos.timeModes timeMode) {
		SuperChronos.TotalTimeInitializer = initTime;
		SuperChronos.timeMode = timeMode;
		SuperChronos.TotalTime = SuperChronos.TotalTimeInitializer;
		SuperChronos.TimeStarted = Time.time;
		isStarted = true;
	}

	/// <summary>
	/// Example: CurrentTime 65.5 gives Min 1 and Sec 5.5, and the first branch shows "01:05.5".
	/// </summary>
	void ShowTimeFormat () {
		//Format minutos
		int Min = ((int)(SuperChronos.CurrentTime/60));
		//Format Seg
		float Sec = (SuperChronos.CurrentTime%60);

		//Show time
		if (Min < 10 && Sec < 10)
			Times.text = "0"+Min+":0"+((Mathf.Round(Sec * 100))/100).ToString();
		else if (Min < 10 || Sec < 10) {
			// Only one of Min and Sec is below 10 here, so exactly one of these two assignments
			// runs.
			if (Min < 10)
				Times.text = "0"+Min+":"+((Mathf.Round(Sec * 100))/100).ToString();
			if (Sec < 10)
				Times.text = Min+":0"+((Mathf.Round(Sec * 100))/100).ToString();
		} else 
			Times.text = Min+":"+((Mathf.Round(Sec * 100))/100).ToString();
		
		//Comparar si el tiempo llego a 0.
		if (Min <= 0 && Sec <= 0) {
			Times.text = "00:00:00";
			// Clearing isStarted stops Update from recomputing, so the time-out event is raised
			// once until Init runs again.
			isStarted = false;
			print ("Llega a 00:00:00");
			SuperChronos.CastTimeOut();
		}
	}

	void SumTime (float t) {
		SuperChronos.TotalTime += t;
		// Convert.ToInt32 rounds to the nearest integer, with ties going to even, so t = 2.5 shows
		// "+2".
		StartCoroutine(ShowTagAndBlink("+"+Convert.ToInt32(t).ToString()));
	}
}
