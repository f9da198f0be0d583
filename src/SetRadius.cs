/*
 * At Start, sets this object's sphere collider radius to the parent Circle's r minus 0.7; for
 * example, r 5 gives 4.3.
 */
using UnityEngine;

public class SetRadius : MonoBehaviour {
  private Circle parentCircle;

   public void Start () {
     parentCircle = transform.parent.GetComponent<Circle>();
     SetColiderR(parentCircle.r-0.7f);
   }


   public void SetColiderR (float r) {
     GetComponent<SphereCollider>().radius = r;
   }  
}
