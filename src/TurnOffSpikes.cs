/*
 * Retags colliders that enter this trigger tagged "Wall" to "S", and sets them back to "Wall" when
 * they leave. Only colliders still tagged "S" on exit are restored.
 */
using UnityEngine;
 public class TurnOffSpikes : MonoBehaviour {

   public void Awake () {  

   }

 

	 public void OnTriggerEnter (Collider other) {
        if (other.tag == "Wall") {
            other.transform.tag = "S";
          }
	 }	 
	 public void OnTriggerExit (Collider other) {
        if (other.tag == "S") {
            other.transform.tag = "Wall";
          }
	 }	 
  }
