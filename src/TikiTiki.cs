/*
 * On each physics step, casts a 5-unit ray downward against layer 15 only. If nothing is hit, the
 * player counts as off the circuit: speed above 15 is cut by 1% per step. Going off also starts a
 * camera-shake coroutine, which pulses the field of view while off and above speed 10, then
 * restores the starting value.
 */
using UnityEngine;
using System.Collections;

public class TikiTiki : MonoBehaviour {

	RaycastHit Hit;

	Rigidbody RG;
	public BikeControl Player;

	/// <summary>
	/// isWorking stops a second shake coroutine from starting while one is already running.
	/// </summary>
	bool isOut { get {return isOutR;} set {isOutR = value; if (isOutR && !isWorking) StartCoroutine(ShakeCamera());}}
	bool isOutR;
	bool isWorking;

	float InitFV;

	void CheckCircuit () {
		int mask = 1 << 15;
		Ray ray = new Ray(transform.position, -transform.up);
		if (!Physics.Raycast(ray, out Hit, 5, mask)) {
			isOut = true;
			if (RG.velocity.magnitude > 15)
				RG.velocity = RG.velocity * .99f;
		} else
			isOut = false;
	}

	IEnumerator ShakeCamera () {
		isWorking = true;
		yield return new WaitForEndOfFrame();
		while (isOut) {
			if (RG.velocity.magnitude > 10) {
				yield return new WaitForSeconds(0.15f);
				Camera.main.fieldOfView += 1.5f;	
				yield return new WaitForSeconds(0.1f);
				Camera.main.fieldOfView -= 1.5f;	
			}
			yield return new WaitForEndOfFrame();
		}
		if (Camera.main.fieldOfView != InitFV) {
			Camera.main.fieldOfView = InitFV;
		}
		isWorking = false;
		yield return new WaitForEndOfFrame();
	}

	void FixedUpdate () {
		CheckCircuit();
	}

	void Start () {
		InitFV = Camera.main.fieldOfView;
		RG = Player.GetComponent<Rigidbody>();
	}

	void Update () {
		
	}
}
