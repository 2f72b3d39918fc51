/*
 * Clicking plays a sound and dims the sprite; after the clip's length it restores the sprite and
 * opens the stored link.
 */
using UnityEngine;

public class enlaces : MonoBehaviour {


	AudioSource audio;
	public string enlace;
	
	void OnMouseDown()

	{
		audio = GetComponent<AudioSource>();
		audio.Play();
		Invoke ("Carga", audio.clip.length);
		// Each channel drops by 0.2 and alpha becomes 0.8; Carga adds the 0.2 back.
		GetComponent<SpriteRenderer> ().color = new Color (GetComponent<SpriteRenderer> ().color.r-0.2f, GetComponent<SpriteRenderer> ().color.g-0.2f, GetComponent<SpriteRenderer> ().color.b-0.2f, 0.8f);
		
		
		
	}
	void Carga(){
		GetComponent<SpriteRenderer> ().color = new Color (GetComponent<SpriteRenderer> ().color.r+0.2f, GetComponent<SpriteRenderer> ().color.g+0.2f, GetComponent<SpriteRenderer> ().color.b+0.2f, 1);
		Application.OpenURL (enlace);
	}
}
