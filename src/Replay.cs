/*
 * Reloads the current scene by its build index and shows an interstitial ad, after click and
 * pressed-texture feedback on press.
 */
using UnityEngine;

[System.Serializable]
public class Replay :     MonoBehaviour
    {


    public GUITexture replay;
    public Texture2D [] replay_tex;
    public AudioClip click;
    public AdmobVNTIS_Interstitial interstitial;

  public virtual  void Start()
  {
      interstitial = (AdmobVNTIS_Interstitial) GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");

  }
	
   public virtual void  Update () 
   {
	}
	
   public virtual void OnMouseUp () 
   {
		replay.texture = replay_tex[0];
		// timeScale carries over scene loads, so it is reset here in case pauseButton had set it
		// to 0.
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);

        interstitial.showInterstitialImmediately();

	}
	
   public virtual void OnMouseDown () 
   {
		audio.PlayOneShot(click);
		replay.texture = replay_tex[1];
	}
	
   public virtual void  Main (){}
}
