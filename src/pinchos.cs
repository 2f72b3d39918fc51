using UnityEngine;

public class pinchos : MonoBehaviour {
	private Animator anim;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spikes are raised exactly while the screen is held, the same input that makes touching
		// them fatal.
		if (Input.GetMouseButton (0)) {
			anim.SetBool("Activado",true);
		}
		else{
			anim.SetBool("Activado",false);
		}
	}
}
