/*
 * Destroys any object that enters this trigger, whatever its tag.
 */
using UnityEngine;

public class eliminador : MonoBehaviour {

	void OnTriggerEnter(Collider other){
		Destroy (other.gameObject);
	}
}
