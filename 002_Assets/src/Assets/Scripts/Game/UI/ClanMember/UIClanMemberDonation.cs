/*
 * Component whose Start and Update methods are empty; it adds no behaviour.
 */
using UnityEngine;

public class UIClanMemberDonation : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

}
