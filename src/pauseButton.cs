/*
 * On press it plays the click, sets timeScale to 0 to freeze time-based updates, and shows
 * pauseMenu, which Resume later hides.
 */
using UnityEngine;

[System.Serializable]
public class pauseButton :     MonoBehaviour
    {


    public GUITexture pause;     
    public GUITexture pauseMenu; 
    public AudioClip click;

    public virtual void Start()
    {
        
}
    
   public virtual void Update () 
   {
	
	}
	
    public virtual void OnMouseDown () 
    {
		audio.PlayOneShot(click);
		Time.timeScale = 0;
		pauseMenu.active = true;
	

	}
	
   public virtual void  Main () {}
}
