/*
 * Shows one of Models at a time by camera distance: Update picks the first Distances threshold the
 * distance falls under, or else the last index, and SetLOD activates that model.
 */
using UnityEngine;
public class LODManager : MonoBehaviour 
{
	public float[] Distances;
	public GameObject[] Models;
	private int current = -2;
	private void Start()
	{
		for(int i = 0; i < Models.Length; ++i)
		{
			Models[i].SetActiveRecursively(false);
		}
	}
	private void Update()
	{
		float distance = Vector3.Distance(Camera.main.transform.position,transform.position);
		int stage = -1;
		for(int i = 0; i < Distances.Length; ++i)
		{
			if(distance < Distances[i])
			{
				stage = i;
                i = Distances.Length;
			}
		}
		
		if(stage == -1)
		{
			stage = Distances.Length - 1;
		}
		if(current != stage)
		{
			SetLOD(stage);
		}
	}
	private void SetLOD(int stage)
	{
		Models[stage].SetActiveRecursively(true);
		// Skipped on the first switch, while current still holds -2.
		if(current >= 0)
		{
			Models[current].SetActiveRecursively(false);
		}
		current = stage;
	}
}
