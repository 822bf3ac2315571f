/*
 * On press it plays the click and swaps to the pressed texture; on release it restores the normal
 * texture and loads the world selection scene.
 */
using UnityEngine;

[System.Serializable]
public class LBack :    MonoBehaviour
{


    public GUITexture wback;
    public Texture2D [] wback_tex;
    public AudioClip click;

    public virtual void Start () 
    {
 	
    
}

    public virtual void Update () 
    {
		}
	
   public virtual void OnMouseUp () 
    {
		wback.texture = wback_tex[0];
		Application.LoadLevel("WorldSelection");
	}
	
   public virtual void OnMouseDown () 
   {
		audio.PlayOneShot(click);
		wback.texture = wback_tex[1];
	}
	
   public virtual void  Main (){}
}
