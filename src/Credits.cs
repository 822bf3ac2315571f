/*
 * Menu button that shows its pressed texture and plays a click on press, then restores the normal
 * texture and loads the Credits scene on release.
 */
using UnityEngine;

[System.Serializable]
public class Credits :     MonoBehaviour
{


    public GUITexture credits;
    public Texture2D [] credits_tex;
    public AudioClip click;

    public virtual void Start () 
    {
 	
}

    public virtual void Update () 
    {
	}
	
    public virtual void OnMouseUp () 
    {
		credits.texture = credits_tex[0];
		Application.LoadLevel("Credits");
	}
	
    public virtual void OnMouseDown () 
    {
		audio.PlayOneShot(click);
		credits.texture = credits_tex[1];
	}
	
   public virtual void  Main ()
    {
	}
}
