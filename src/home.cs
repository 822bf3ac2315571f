/*
 * Release resets timeScale to 1, so a paused game does not stay frozen, and then loads the Menu
 * scene. Press plays the click and shows the pressed texture.
 */
using UnityEngine;

[System.Serializable]
public class home :     MonoBehaviour
{


    public GUITexture a; 
    public Texture2D [] home_tex; 
    public AudioClip click;

   public virtual void  Start () 
   {
	}
	
   public virtual void  Update () 
   {
	
	}
	
   public virtual void OnMouseUp()     
   {
		a.texture = home_tex[0];
		Time.timeScale = 1;
		Application.LoadLevel("Menu");
	}
	
    public virtual void OnMouseDown()    
    {
		audio.PlayOneShot(click);
		a.texture = home_tex[1];
	}
	
   public virtual void Main() {}
}
