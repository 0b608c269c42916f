/*
 * On Awake, detaches the bike and every listed transform from their parents, and moves the listed
 * ones to the world origin with zero rotation.
 */
using UnityEngine;

public class VanishChildrens : MonoBehaviour {

	public Transform Bike;
	public Transform[] Childrens;

	void Awake () {
		Vanish();
	}

	void Start () {
		
	}

	void Update () {
		                                   
	}

	void Vanish () {
		Bike.parent = null;
		foreach (Transform o in Childrens) {
			o.parent = null;
			o.position = Vector3.zero;
			o.eulerAngles = Vector3.zero;
		}
	}
}
