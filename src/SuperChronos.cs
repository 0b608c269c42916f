using UnityEngine;

/// <summary>
/// Shared static clock state. Until time out, TicTacBum rebuilds CurrentTime every frame from
/// TotalTime and the seconds since TimeStarted.
/// </summary>
public class SuperChronos {
	
	public static float TotalTimeInitializer = 300;
	public static float TotalTime;
	public static float TimeStarted;
	public static float TimeInScene;
	public static float CurrentTime;

	public static timeModes timeMode;
	public enum timeModes {increase,decrease}

	public static event ActivatorEventHandlerTM OnInitTime;
	public delegate void ActivatorEventHandlerTM(float T, timeModes M);
	public static event ActivatorEventHandler OnTimeOut;
	public delegate void ActivatorEventHandler();
	public static event ActivatorEventHandlerF OnGetTime;
	public delegate void ActivatorEventHandlerF(float F);

	/// <summary>
	/// Each Cast method raises its event only when at least one handler is subscribed.
	/// </summary>
	public static void CastInitTime(float initTime, timeModes mode) {
		if (OnInitTime != null) OnInitTime(initTime, mode);
	}

	public static void CastTimeOut () {
		if (OnTimeOut != null) OnTimeOut();
	}

	public static void CastGetTime (float F) {
		if (OnGetTime != null) OnGetTime(F);
	}
}
