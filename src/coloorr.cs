/*
 * change gives four sprites one shared colour picked at random: dark blue, red or dark green.
 */
using UnityEngine;
 public class coloorr : MonoBehaviour {

 public tk2dBaseSprite tk2dBaseSprite;
 public tk2dBaseSprite tk2dBaseSprite2;
 public tk2dBaseSprite tk2dBaseSprite3;
 public tk2dBaseSprite tk2dBaseSprite4;

 public float z;
  public void Start () {


  }
   
  public void change () {
    // The int overload of Random.Range excludes its maximum, so it yields 1, 2 or 3. That result
    // is stored in the float z.
    z = Random.Range(1, 4);
    if (z == 1) {
    tk2dBaseSprite.color = new Vector4(0.2f, 0.2f, 0.4f, 1);
    tk2dBaseSprite2.color = new Vector4(0.2f, 0.2f, 0.4f, 1);
    tk2dBaseSprite3.color = new Vector4(0.2f, 0.2f, 0.4f, 1);
    tk2dBaseSprite4.color = new Vector4(0.2f, 0.2f, 0.4f, 1);
   }
   if (z == 2) {
    tk2dBaseSprite.color = new Vector4(0.8f, 0, 0, 1);
    tk2dBaseSprite2.color = new Vector4(0.8f, 0, 0, 1);
    tk2dBaseSprite3.color = new Vector4(0.8f, 0, 0, 1);
    tk2dBaseSprite4.color = new Vector4(0.8f, 0, 0, 1);
   }
   if (z == 3) {
     tk2dBaseSprite.color = new Vector4(0, 0.4f, 0, 1);
    tk2dBaseSprite2.color = new Vector4(0, 0.4f, 0, 1);
    tk2dBaseSprite3.color = new Vector4(0, 0.4f, 0, 1);
    tk2dBaseSprite4.color = new Vector4(0, 0.4f, 0, 1);
   }
   if (z == 4) {
     tk2dBaseSprite.color = new Vector4(0.1f, 0.1f, 0.5f, 1);
    tk2dBaseSprite2.color = new Vector4(0.1f, 0.1f, 0.5f, 1);
    tk2dBaseSprite3.color = new Vector4(0.1f, 0.1f, 0.5f, 1);
    tk2dBaseSprite4.color = new Vector4(0.1f, 0.1f, 0.5f, 1); 
   }

  }
}
