using UnityEngine;

public class FinishControl : MonoBehaviour {
	public string levelToLoad;
	public bool drunk;
	private string drunkString;

	public void Awake () {
		if (drunk) drunkString = "Drunk";
		else drunkString = string.Empty;
	}

	public void Finish () {
		ArenaControl arenaControl = (ArenaControl)FindObjectOfType(typeof(ArenaControl));
		int w = int.Parse(arenaControl.worldNrString);
		// The next world opens; the best is the fewest deaths, -1 meaning none yet.
		if (PlayerPrefs.GetInt("ClassicUnlocked") < w + 1) PlayerPrefs.SetInt("ClassicUnlocked", w + 1);
		string best = "Best" + w + drunkString;
		int deaths = PlayerPrefs.GetInt("Deaths" + w + drunkString);
		if (!PlayerPrefs.HasKey(best) || PlayerPrefs.GetInt(best) == -1 || deaths < PlayerPrefs.GetInt(best))
			PlayerPrefs.SetInt(best, deaths);
		arenaControl.RestartLevelPrefs();
		((deathsControl)FindObjectOfType(typeof(deathsControl))).Reset();
		// View 2 makes ViewsControl open the level list.
		PlayerPrefs.SetInt("view", 2);
		Application.LoadLevelAsync(levelToLoad);
	}
}
