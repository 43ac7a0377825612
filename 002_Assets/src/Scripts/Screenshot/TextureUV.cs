/*
 * Scrolls uvObj's main texture vertically every frame by elapsed time times scrollSpeed, and does
 * nothing while uvObj is unset.
 */
using UnityEngine;

public class TextureUV : MonoBehaviour
{
	public GameObject uvObj;
	float scrollSpeed = 1f;
	
	void Start ()
	{
	}
	
	void Update ()
	{
		UpdateUV();
	}
	
	void UpdateUV ()
	{
		if(uvObj == null) {
			return;
		}
		
		float offset = Time.time * scrollSpeed;
		uvObj.renderer.material.SetTextureOffset ("_MainTex", new Vector2(0, offset));
	}
}
