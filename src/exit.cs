/*
 * Clicking plays this object's sound and then asks the application to quit.
 */
using UnityEngine;

public class exit : MonoBehaviour {
	
	AudioSource audio;
	void OnMouseDown()

	{
		audio = GetComponent<AudioSource>();
		audio.Play();

		Application.Quit ();
		
	}
}
