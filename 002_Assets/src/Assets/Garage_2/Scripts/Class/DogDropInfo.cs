/*
 * Plain data holder pairing a dog id with a float start time.
 */
using UnityEngine;

public class DogDropInfo {
	public float starttime;
	public int dogid; 
}
