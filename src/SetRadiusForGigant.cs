/*
 * At Start, sets the sphere collider radius to the parent Circle's r plus 0.9; for example, r 5
 * gives 5.9.
 */
using UnityEngine;

public class SetRadiusForGigant : MonoBehaviour {
   
   private Circle parentCircle;

   public void Start () {
     parentCircle = transform.parent.GetComponent<Circle>();
     SetColiderR(parentCircle.r +0.9f);
   }


   public void SetColiderR (float r) {
     GetComponent<SphereCollider>().radius = r;
   }  
}
