/*
 * Each click toggles between the 2D view and the retro object and shows which is active; efecto
 * starts false, so the first click selects Retro.
 */
using UnityEngine;

public class opciones : MonoBehaviour {
	public TextMesh text;
	AudioSource audio;
	public GameObject camera;
	public GameObject retro;
	bool efecto;

	void OnMouseDown()
		
	{
		audio = GetComponent<AudioSource>();
		audio.Play();
		efecto=!efecto;
		if (!efecto) {
			text.text="2D";
			camera.SetActive(true);
			retro.SetActive(false);
		}
		else
		{
			text.text="Retro";
			camera.SetActive(false);
			retro.SetActive(true);

		}

		
	}

}
