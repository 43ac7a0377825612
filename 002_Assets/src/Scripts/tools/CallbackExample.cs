/*
 * PlaySound reads a volume from text, such as "0.5", then plays the AudioSource; ChangeToYellow
 * tints the material.
 */
using UnityEngine;

public class CallbackExample : MonoBehaviour {
	
	private void PlaySound(string volume)
    {
        Debuger.Log("called back");
		GetComponent<AudioSource>().volume = float.Parse(volume);
		GetComponent<AudioSource>().Play();
    }
	
	void ChangeToYellow()
	{
		this.renderer.material.color = Color.yellow;		
	}
}
