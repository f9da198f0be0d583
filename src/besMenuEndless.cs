/*
 * Shows the endless record from "endless1" plus the mode suffix. The key is seeded with 0, and the
 * TextMesh is overwritten only by a record above 0, so the default text stays otherwise.
 */
using UnityEngine;
public class besMenuEndless : MonoBehaviour {
 
    public string wNrString;
    private string drunkString;
    public bool drunk;
  public void Start () {
    if (drunk) drunkString = "Drunk";
                 else drunkString  = string.Empty;

   if (!PlayerPrefs.HasKey("endless1" + drunkString)) PlayerPrefs.SetInt("endless1" + drunkString, 0);
   if (PlayerPrefs.GetInt("endless1"+drunkString) > 0) GetComponent<TextMesh>().text = PlayerPrefs.GetInt("endless1"+drunkString).ToString();
  }

  public void Update () {
  }

}
