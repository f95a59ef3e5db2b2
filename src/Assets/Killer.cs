/*
 * Destroys whatever object enters this trigger, with no check on its name or tag.
 */
using UnityEngine;
public
class Destroy : MonoBehaviour{
	public void OnTriggerEnter (Collider tubes) {
		Destroy(tubes.gameObject);
	}
}
