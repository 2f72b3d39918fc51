/*
 * Drives the car to the right at a speed set from outside. The run ends when the player holds the
 * button while inside a spiked trigger, or when fuel runs out. After a short delay it may show an
 * ad and reloads the Juego scene.
 */
using UnityEngine;

public class Vehiculo : MonoBehaviour {
	public AudioClip sinGasoil;
	public float Velocidad;
	public bool pulsado;
	private Animator anim;
	public bool gameOver;
	public bool dentro;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
		// The animator stays off until a game-over trigger needs it.
		anim.enabled = false;
	}


	// Update is called once per frame
	void Update () {
	
		// pulsado still holds last frame's input here, because it is refreshed below.
		if (dentro && pulsado && !gameOver) {
			GetComponent<AudioSource>().Play ();
			GameOver();
		}

		if(Input.GetMouseButton(0)) {
			pulsado = true;
		}
		else {
			pulsado = false;
		}
		float direccionMovimiento=1.0f;

		// Only x is driven; y is zeroed each frame, and the Vector2 converts with z set to 0.
		GetComponent<Rigidbody>().velocity=new Vector2(direccionMovimiento*Velocidad,0);
	}
	void OnTriggerEnter (Collider other){
		if (other.gameObject.tag == "pinchos" && !gameOver) {
			dentro=true;
		}
		else {
			dentro=false;
		}

		if (other.gameObject.tag == "extra" && !gameOver) {
			Debug.Log("ENTRADO EN EXTRA");
			GameObject.Find("EstadoJuego").GetComponent<EstadoJuego> ().SumaPuntos ();
		}
	}
	void OnTriggerExit (Collider other){
		if (other.gameObject.tag == "pinchos") {
			dentro=false;
		}
	}

	public void SinGasolina(){
		GetComponent<AudioSource>().clip=sinGasoil;
		GetComponent<AudioSource>().Play ();

		gameOver = true;
		anim.enabled = true;
		anim.SetTrigger ("singasolina");
		Invoke ("Despues", 1.1f);
	}
	public void GameOver (){
		gameOver = true;
		Invoke ("Despues", 1f);
		anim.enabled = true;
		anim.SetTrigger ("gameover");
	}
	private void Despues(){
		GameObject.Find ("intersticial").GetComponent<intersticialxd> ().Mostrar ();
		GetComponent<Rigidbody>().isKinematic = true;
		Application.LoadLevel ("Juego");
	}
}
