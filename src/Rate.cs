/*
 * Press plays the click and shows the pressed texture. Release restores the normal texture and
 * opens an app store page through Application.OpenURL.
 */
using UnityEngine;

[System.Serializable]
public class Rate :     MonoBehaviour
    {


    public GUITexture rate;
    public Texture2D [] rate_tex;
    public AudioClip click; 
   
   public virtual void  Start () 
   {
	}
	
   public virtual void  Update () 
   {
	
	}
	
    public virtual void OnMouseUp()
    {
		rate.texture = rate_tex[0];
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.puzzlegame&hl=en");
	}
	
    public virtual void OnMouseDown () 
    {
		audio.PlayOneShot(click);
		rate.texture = rate_tex[1];
	}
	
   public virtual void  Main () {
	}
}
