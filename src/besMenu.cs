/*
 * Shows the best result for world wNrString on a TextMesh, keyed "Best" + world + "Drunk" when
 * drunk. A missing key is seeded with -1, and the text is replaced only when the stored value is 0
 * or more.
 */
using UnityEngine;
public class besMenu : MonoBehaviour {
 
    public string wNrString;
    private string drunkString;
    public bool drunk;
  public void Start () {
     if (drunk) drunkString = "Drunk";
                 else drunkString  = string.Empty;

   if (!PlayerPrefs.HasKey("Best" + wNrString + drunkString)) PlayerPrefs.SetInt("Best" + wNrString + drunkString, -1);
   if (PlayerPrefs.GetInt("Best" + wNrString + drunkString) > -1) GetComponent<TextMesh>().text = PlayerPrefs.GetInt("Best" + wNrString + drunkString).ToString();
  }

  public void Update () {
  }

}
