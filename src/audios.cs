/*
 * Mutes or unmutes four game audio sources from the stored sonido preference on load, flips that
 * setting on each click, and shows ON or OFF.
 */
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine;

public class audios : MonoBehaviour
{
	public AudioSource audio1;
	public AudioSource audio2;
	public AudioSource audio3;
	public AudioSource audio4;
	AudioSource audio;
	public TextMesh text;
	int sel;
	// Use this for initialization
	void Awake () {
		// A missing key reads as 0, so a first run starts muted; sel then holds the opposite
		// state, which the next click applies.
		sel = PlayerPrefs.GetInt ("sonido"); //seleccionar en las opciones
	if (sel == 0) { 
			audio1.mute = true;
			audio2.mute = true;
			audio3.mute = true;
		audio4.mute=true;
			sel = 1;
			PlayerPrefs.SetInt("sonido",0);
			text.text="OFF";
		}
		else if(sel==1) {
			audio1.mute = false;
			audio2.mute = false;
			audio3.mute = false;
		audio4.mute=false;
			sel = 0;
			PlayerPrefs.SetInt("sonido",1);
			text.text="ON";
	
			
			}
	
	
	}
	//-----------------------------------BOTON---------------------------
	
	void OnMouseDown()

	{
		
		audio = GetComponent<AudioSource>();
		audio.Play();
		
	
	
		// Values other than 0 or 1 match neither branch, so nothing changes.
		if (sel == 0) { 
			audio1.mute = true;
			audio2.mute = true;
			audio3.mute = true;
			audio4.mute=true;
			sel = 1;
			PlayerPrefs.SetInt("sonido",0);
			text.text="OFF";
		}
		else if(sel==1) {
			audio1.mute = false;
			audio2.mute = false;
			audio3.mute = false;
			audio4.mute=false;
			sel = 0;
			PlayerPrefs.SetInt("sonido",1);
			text.text="ON";
			
			
		}

	}
	



}
