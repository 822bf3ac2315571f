/*
 * Only gives press feedback: a click sound and the pressed texture on press, then the normal
 * texture on release, with no scene change.
 */
using UnityEngine;

[System.Serializable]
public class More :     MonoBehaviour
    {


    public GUITexture more;
    public Texture2D [] more_tex;
    public AudioClip click;
  
   public virtual void Start () {
	
	}
	
   public virtual void  Update () 
   {
	
	}
	
    public virtual void OnMouseUp() =>
        more.texture = more_tex[0];

    public virtual void OnMouseDown() 
    {
		audio.PlayOneShot(click);
		more.texture = more_tex[1];
	}
	
   public virtual void Main() {
	}
}
