/*
 * On release it restores normal time and hides pauseMenu, undoing what pauseButton does on press.
 */
using UnityEngine;

[System.Serializable]
public class Resume :     MonoBehaviour
{


    public GUITexture resume; 
    public Texture2D [] resume_tex; 
    public GUITexture pauseMenu; 
    public AudioClip click; 

    public virtual void Start()
    {
        
}
    
   public virtual void  Update () 
   {
	
	}
	
    public virtual void OnMouseUp()    
    {
		resume.texture = resume_tex[0];
		// Setting timeScale back to 1 lets time-driven motion and physics run again.
		Time.timeScale = 1;
		pauseMenu.active = false;
	}

   public virtual void OnMouseDown()
   {
		audio.PlayOneShot(click);
		resume.texture = resume_tex[1];
	}
	
   public virtual void  Main (){}
}
