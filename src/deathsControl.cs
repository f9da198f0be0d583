/*
 * Keeps a death count per world and mode in PlayerPrefs under "Deaths" + world + optional "Drunk",
 * seeded with 0 in Awake. Start loads and shows it as "Deaths n". Add increments, saves and
 * redraws it.
 */
using UnityEngine;
public class deathsControl : MonoBehaviour {

    private string worldNrString;
    private int deathsNumber;
  private string drunkString;
    public bool drunk;
  public void Awake () {
     if (drunk) drunkString = "Drunk";
                 else drunkString  = string.Empty;

   worldNrString = FindObjectOfType<ArenaControl>().worldNrString;
   if (!PlayerPrefs.HasKey("Deaths" + worldNrString + drunkString)) PlayerPrefs.SetInt("Deaths" + worldNrString + drunkString, 0);
  }

  public void Start () {
   deathsNumber = PlayerPrefs.GetInt("Deaths" + worldNrString + drunkString);
   Refresh(deathsNumber);
  }



    public void Refresh (int n) {
    GetComponent<TextMesh>().text = "Deaths " + n;
  }
   public void Add () {
       deathsNumber+=1;
       PlayerPrefs.SetInt("Deaths" + worldNrString  + drunkString, deathsNumber);
       Refresh(deathsNumber);
  }
    /// <summary>
    /// Zeroes only the stored value; the in-memory count and the shown text keep their old number
    /// until the next Start.
    /// </summary>
    public void Reset() {
      PlayerPrefs.SetInt("Deaths" + worldNrString + drunkString, 0);
    }
}
