/*
 * Level selection screen for the world held in WorldUnlock.num. Buttons up to the stored progress
 * get their level texture and later ones get the locked texture. Tapping an unlocked button loads
 * its scene and shows an interstitial ad.
 */
using UnityEngine;

[System.Serializable]
public class LevelUnlock1 :     MonoBehaviour
    {
    public GUITexture[] levelArray;
    public Texture2D[] levelArray_tex;
    public Texture2D locked;
    public AdmobVNTIS_Interstitial interstitial;

    public virtual void Start () 
    {
        
        // The ad component is looked up by object name in the loaded scene, so Start must run
        // before Update uses interstitial.
        interstitial = (AdmobVNTIS_Interstitial) GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
        
        for(int i = 0; i < levelArray.Length; i++)
      {
		 // Button i opens when i is at most the stored value, so with "w2" holding 3, buttons 0 to
		 // 3 (levels 1 to 4) are open.
		 if(i <= PlayerPrefs.GetInt("w" + WorldUnlock.num))
            levelArray[i].texture = levelArray_tex[i];
		 else
        levelArray[i].texture = locked; 
      }     
    }
	
   public virtual void Update () 
   { 
        for(int i = 0; i < levelArray.Length; i++)
        {
            // GetMouseButtonDown is true only on the frame the touch begins, so a held touch loads once.
            if(Input.GetMouseButtonDown(0) && levelArray[i].HitTest(Input.mousePosition) && i <= PlayerPrefs.GetInt("w" + WorldUnlock.num)) 
            {
                string w = null;
                if(WorldUnlock.num == 1) 
                    w = "w1";
                
                else if(WorldUnlock.num == 2) 
                    w = "w2";
                
                else if(WorldUnlock.num == 3)
                     w = "w3";
                
                // Button indices are zero-based, so button 0 in world 2 loads scene "w21".
                Application.LoadLevel(w + (i + 1));
                
                interstitial.showInterstitialImmediately();
            }
        }
    }
    
   public virtual void  Main ()
   {}
}
