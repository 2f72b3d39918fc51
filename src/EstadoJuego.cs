using UnityEngine;

public class EstadoJuego : MonoBehaviour {
	public bool inicio;
	// Fuel in seconds of running.
	public float gasolina;
	public TextMesh text;
	int puntos;

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButton (0)) {
			inicio = true;
		}
		Vehiculo coche = GameObject.Find ("Coche").GetComponent<Vehiculo> ();
		// The car's gameOver stops the drain, so SinGasolina is called once.
		if (inicio && !coche.gameOver) {
			gasolina -= Time.deltaTime;
			if (gasolina <= 0) {
				coche.SinGasolina ();
			}
		}
	}

	public void SumaPuntos(){
		puntos++;
		text.text = puntos.ToString ();
	}
}
