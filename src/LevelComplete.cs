/*
 * Runs once when a level scene starts and records progress in PlayerPrefs. The level number goes
 * under the current world's key, and reaching level 10 opens the next world.
 */
using UnityEngine;

[System.Serializable]
public class LevelComplete :     MonoBehaviour
{
   
    public int worldNum;
    public string worldKey;
    public string levelName;
    public int lnum;

    public virtual void Start ()
    {
        worldNum = WorldUnlock.num;

        levelName = Application.loadedLevelName;

        // Level scenes are named like "w17", so Substring(2) drops the two-character world prefix
        // and parses 7, while "w110" gives 10.
        lnum = int.Parse(levelName.Substring(2));

        if(WorldUnlock.num == 1) 
            worldKey = "w1";
        
        else if(WorldUnlock.num == 2) 
            worldKey = "w2";
        
        else if(WorldUnlock.num == 3) 
            worldKey = "w3";

        // Saves the level for this world unless a higher one is already stored.
        if(lnum > PlayerPrefs.GetInt(worldKey))
            PlayerPrefs.SetInt(worldKey, lnum);

        // GetInt returns 0 for an unset key, so finishing "w110" stores world 1, which WorldUnlock
        // reads as opening the second world button.
        if(lnum >= 10 && worldKey == "w1" && PlayerPrefs.GetInt("world") < 1) 
            PlayerPrefs.SetInt("world", 1);

        else if(lnum >= 10 && worldKey == "w2"){
            print("levelnum" + levelName.Substring(2));
            PlayerPrefs.SetInt("world", 2);
        }
    }
    
   public virtual void Update ()
   {
	
    }

   public virtual void Main ()
   {
    }
    }
