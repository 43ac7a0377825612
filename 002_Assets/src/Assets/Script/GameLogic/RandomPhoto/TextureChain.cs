/*
 * Groups a material, a texture and the target GameObject they belong to.
 */
using UnityEngine;


public class TextureChain
{	
	public GameObject targetgo;	
	public Material material;
	public Texture texture;
	
	public TextureChain (Material m, Texture t, GameObject g)
	{
		material = m;
		texture = t;
		targetgo = g;		
	}
}
