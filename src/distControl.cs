/*
 * Tracks the run distance in memory only. Add raises it by one, redraws "DISTANCE n" and passes it
 * to bestControl, which may record it; Reset returns it to 0.
 */
using UnityEngine;
public class distControl : MonoBehaviour {

    private string worldNrString;
    private int distance;
    public bestControl bestControl;

  public void Awake () {
        
  }

  public void Start () {
   Refresh(0);
  }



    public void Refresh (int n) {
    GetComponent<TextMesh>().text = "DISTANCE " + n;
  }
   public void Add () {
       distance+=1;
       Refresh(distance);
       this.bestControl.CheckIfNew(distance);
  }
    public void Reset () {
      distance = 0;
      Refresh(0);
    }
}
