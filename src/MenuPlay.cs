/*
 * Play button: press plays the click and shows the pressed texture, and release loads world
 * selection. Pressing Escape, which is also Android's back button, quits the app.
 */
using UnityEngine;

[System.Serializable]
public class MenuPlay :     MonoBehaviour
    {


    public GUITexture play; 
    public Texture2D [] play_tex; 
    public AudioClip click;
    
   public virtual void Start () {
		
	}
	
   public virtual void Update () 
  {
  if (Input.GetKeyDown(KeyCode.Escape))
        Application.Quit();
	}
	
    public virtual void OnMouseUp () 
  {
		play.texture = play_tex[0];
		Application.LoadLevel("WorldSelection");
	}
	
    public virtual void OnMouseDown () 
    {
		audio.PlayOneShot(click);
		play.texture = play_tex[1];
	}
	
   public virtual void Main() {
	}
}
