/*
 * Follows the car horizontally. Once the game has started, it eases speed, engine pitch and zoom
 * toward a fast set while the button is held and a slow set otherwise, and feeds that speed into
 * the car.
 */
using UnityEngine;

public class camara : MonoBehaviour {
	Transform Coche;
	public float Separacion;
	public float pitch;
	public float velocidad;
	public float velocidadMinima;
	public float velocidadMaxima;
	bool inicio;
	public float Enfoque = 5f;
	// Use this for initialization
	void Start () {
		Coche = GameObject.Find ("Coche").GetComponent<Transform>();
		
	}
	
	// Update is called once per frame
	void Update () {
	

		if (Coche.GetComponent<Vehiculo> ().gameOver) {
			// Lerp with 0.1 closes a tenth of the gap per frame: 10 becomes 9, then 8.1.
			velocidad=Mathf.Lerp(velocidad, 0, 0.1f);
		}
		inicio = GameObject.Find ("EstadoJuego").GetComponent<EstadoJuego> ().inicio;
		if (inicio) {
			if(!Coche.GetComponent<Vehiculo> ().gameOver){
				Separacion = Mathf.Lerp (Separacion, 1f, 0.02f);
				// The car gets the value from before this frame's easing.
				GameObject.Find ("Coche").GetComponent<Vehiculo> ().Velocidad = velocidad;
				if(Input.GetMouseButton(0)) {
					velocidad=Mathf.Lerp(velocidad, velocidadMaxima, 0.1f);
					pitch=Mathf.Lerp(pitch, 3, 0.02f);
					Enfoque=Mathf.Lerp(Enfoque, 6, 0.2f);
				}	
				else{
					velocidad=Mathf.Lerp(velocidad, velocidadMinima, 0.1f);
					pitch=Mathf.Lerp(pitch, 1, 0.2f);
					Enfoque=Mathf.Lerp(Enfoque, 5, 0.05f);
				}
			}
			else{
				velocidad=Mathf.Lerp(velocidad, 0f, 0.1f);
			}
		}	
		else{
			// Before the start, these fixed values give a wide, offset, low-pitched view.
			pitch=0.5f;
			Enfoque=7f;
			Separacion = 7f;
		}
		GetComponent<AudioSource> ().pitch = pitch;
		GetComponent<Camera> ().orthographicSize=Enfoque;
		transform.position = new Vector3 (Coche.position.x + Separacion,
		                                  transform.position.y,
		                                  transform.position.z);
	}
}
