/*
 * On release it restores its texture, loads the scene whose build index is levelnum as set in the
 * Inspector, and shows the interstitial ad found at Start.
 */
using UnityEngine;

[System.Serializable]
public class Next :     MonoBehaviour
    {


    public GUITexture next;
    public Texture2D [] next_tex;
    public AudioClip click;
    public int levelnum;
    public AdmobVNTIS_Interstitial interstitial;

    public virtual void Start()
    {
        interstitial = (AdmobVNTIS_Interstitial) GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");

    }
    
   public virtual void Update () 
   {
	
	}
	
    public virtual void OnMouseUp() 
    {
		next.texture = next_tex[0];
		// The int overload loads by build index, not by scene name.
		Application.LoadLevel(levelnum);
        interstitial.showInterstitialImmediately();
		
	}
	
    public virtual void OnMouseDown () 
    {
		audio.PlayOneShot(click);
		next.texture = next_tex[1];
	}
	
   public virtual void  Main () {
	}
}
