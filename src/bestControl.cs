/*
 * Keeps the endless distance record under "endless1", plus "Drunk" when drunk is set. Awake seeds
 * the key with 0 and Start shows it as "RECORD: n". CheckIfNew receives each new distance and
 * saves and shows it only when it beats the stored record.
 */
using UnityEngine;
public class bestControl : MonoBehaviour {

    private string worldNrString;
    private int distRec;
    private string drunkString;
    public bool drunk;
  public void Awake () {
        if (drunk) drunkString = "Drunk";
           else drunkString = string.Empty;
   if (!PlayerPrefs.HasKey("endless1"+drunkString)) 
      PlayerPrefs.SetInt("endless1"+drunkString, 0); 

  }

  public void Start () {
   distRec = PlayerPrefs.GetInt("endless1"+drunkString);
   Refresh(distRec);
  }



    public void Refresh (int n) {
    GetComponent<TextMesh>().text = "RECORD: " + n;
  }

   public void CheckIfNew (int c) {
       
   distRec =  PlayerPrefs.GetInt("endless1"+drunkString);
   // Ties do not count: with a record of 12, a distance of 12 changes nothing, while 13 is saved
   // and shown.
   if (c > distRec) {
     Refresh(c);
     PlayerPrefs.SetInt("endless1"+drunkString, c);
   }
  }    

}
