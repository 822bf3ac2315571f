/*
 * Toggles all audio through the global AudioListener.pause flag. It picks mute or unmute from the
 * name of the texture currently shown.
 */
using UnityEngine;

[System.Serializable]
public class Sound :     MonoBehaviour
{


    public GUITexture sound; 
    public Texture2D [] sound_tex;


    public virtual void Start () 
    {
		// The flag outlives scene loads, so a new scene shows the mute texture if sound was
		// already off.
		if(AudioListener.pause)
			sound.texture = sound_tex[1];
	}
	
   public virtual void  Update () 
   {
	
	}
	
   public virtual void OnMouseDown () 
   {
        if(sound.texture.name == "SPEAKER"){
			AudioListener.pause = true;
			sound.texture = sound_tex[1];
		}
        else if(sound.texture.name == "MUTE"){
            AudioListener.pause = false;
			sound.texture = sound_tex[0];
		}
	}
	
   public virtual void  Main()
   {
	}
}
