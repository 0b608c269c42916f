/*
 * After time seconds, sets go's active state to the value of to, then deactivates its own
 * GameObject.
 */
using UnityEngine;
using System.Collections;

public class WaitToDo : MonoBehaviour {

	public float time;
	public bool to;

	public GameObject go;

	IEnumerator WaitThenSetActive () {
		yield return new WaitForSeconds(time);
		go.SetActive(to);
		this.gameObject.SetActive(false);
	}

	void Start () {
		StartCoroutine(WaitThenSetActive());
	}
}
