/*
 * Acts as a level checkpoint. Awake caches the previous section object and every spike and rotator
 * component under the root child named after saveNr. Start shows the checkpoint as already filled
 * when stored progress has reached it. Saved, called when the checkpoint is reached, animates the
 * fill, deletes the previous section and restarts the cached hazards. Saved relies on the caches
 * and `behind` that Awake fills.
 */
using UnityEngine;
 public class SaveControl : MonoBehaviour {
  private string drunkString;
  public bool drunk;
  public SaveAnimation saveAnimation;
  public int saveNr;
  private int savedNr;
  public bool saved;
  public int plannedDirection;
  private string worldNrString;
  private GameObject behind;
  private string behindNr;
   private Component[] openCloseSpikes;
   private Component[] rotateMes;
   private Component[] rotateVibros;
   private Component[] rotateRotators;
   public void Awake () { 
       // The "Drunk" suffix gives each mode its own progress key; for example, world string "2"
       // with drunk set reads "saveNr2Drunk".
       if (drunk) drunkString = "Drunk";
                   else drunkString  = string.Empty;

     // behindNr is set only when saveNr is above 1, so the previous section is the object named
     // one number lower.
     if (saveNr > 1)
      behindNr = (saveNr-1).ToString();
     behind = GameObject.Find(behindNr);
     worldNrString = FindObjectOfType<ArenaControl>().worldNrString;
  	
     saveAnimation = transform.parent.transform.FindChild("Animation").GetComponent<SaveAnimation>();
      // Hazards are taken only from the root's child whose name is this saveNr, so a checkpoint
      // restarts just its own section.
      openCloseSpikes = transform.root.Find(saveNr.ToString()).GetComponentsInChildren(typeof(OpenCloseSpikes));
      rotateMes = transform.root.Find(saveNr.ToString()).GetComponentsInChildren(typeof(RotateMe));
      rotateVibros = transform.root.Find(saveNr.ToString()).GetComponentsInChildren(typeof(RotateVibro));
      rotateRotators = transform.root.Find(saveNr.ToString()).GetComponentsInChildren(typeof(rotateRotator));
    }
    
   public void Start () {      
        // The stored value is a float compared against the int saveNr. A missing key reads 0, so
        // with no save no checkpoint numbered 1 or more starts full.
        if (PlayerPrefs.GetFloat("saveNr" + worldNrString + drunkString) >= saveNr) {
		saveAnimation.MakeFull();
        saved = true;
      }
     
   }
   /// <summary>
   /// The fill animation and the deletion of the previous section run as coroutines on this object,
   /// while the hazards restart at once.
   /// </summary>
   public void Saved () {
     saved = true;
     Animate ();
     DestroyBehind();
     RestartSpikes();
   }
   public void Animate () {
     StartCoroutine(saveAnimation.Animate());
   }
   public void RestartSpikes () {
     foreach (RotateMe rotateMe in rotateMes)
       rotateMe.Restart();
     foreach (OpenCloseSpikes openCloseSpike in openCloseSpikes)
       openCloseSpike.Restart(); 
     foreach (RotateVibro rotateVibro in rotateVibros)
       rotateVibro.Restart();
     foreach (rotateRotator rotateRotator in rotateRotators)
       rotateRotator.Restart();
   }
   public void DestroyBehind () {
     StartCoroutine(behind.GetComponent<LevelChildrenControl>().DeleteAllWithAnimation());
   }
 }
