/*
 * When trunk up enters this trigger, picks a random prefab, waits 0.7 s and spawns it at point.
 * The integer Random.Range excludes its upper bound, so the index is always within the array.
 */
using UnityEngine;
using System.Collections;
public
class TreeSpawner : MonoBehaviour {	
	
	public GameObject[] treePrefab; 
	public Transform point;
public IEnumerator OnTriggerEnter(Collider treeTrigger)
	 {
		 	if(treeTrigger.gameObject.name== "trunk up")
			 {
		 GameObject myobj = treePrefab[Random.Range(0,treePrefab.Length)];
		 yield return new WaitForSeconds(0.7f);
		 Instantiate(myobj,point.position,point.rotation);
		 }
		
	}
	
}
