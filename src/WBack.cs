/*
 * Press gives click and pressed-texture feedback, and release restores the normal texture and
 * loads the Menu scene.
 */
using UnityEngine;

[System.Serializable]
public class WBack :     MonoBehaviour
    {


    public GUITexture wback; 
    public Texture2D [] wback_tex; 
    public AudioClip click; 

    public virtual void Start()
    {
        
}
    
   public virtual void Update () 
   {
	}
	
   public virtual void OnMouseUp ()     
   {
		wback.texture = wback_tex[0];
		Application.LoadLevel("Menu");
	}
	
    public virtual void OnMouseDown()    
    {
		audio.PlayOneShot(click);
		wback.texture = wback_tex[1];
	}
	
   public virtual void  Main (){}
}
