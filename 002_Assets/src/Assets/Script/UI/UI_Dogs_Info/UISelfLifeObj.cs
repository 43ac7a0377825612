/*
 * Destroys its own GameObject Life_Sec seconds after Start, or immediately when it is disabled,
 * whichever comes first.
 */
using UnityEngine;
using System.Collections;

public class UISelfLifeObj : MonoBehaviour {

	public float Life_Sec = 5f;
	// Use this for initialization
	void Start () {
		StartCoroutine("Gone");
	}
	
	void OnDisable(){
		StopCoroutine("Gone");
		GameObject.Destroy(gameObject);
	}

	IEnumerator Gone(){
		yield return new WaitForSeconds(Life_Sec);
		GameObject.Destroy(gameObject);
	}
}
