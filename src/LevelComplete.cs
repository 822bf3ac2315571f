using UnityEngine;

[System.Serializable]
public class LevelComplete :     MonoBehaviour
{
   
    public int num2;
    public string str;
    public string levelnum;
    public int lnum;

    public virtual void Start ()
    {
        // WorldUnlock.num is static, so it still holds the world picked on the selection screen
        // after the scene change.
        num2 = WorldUnlock.num;

        levelnum = Application.loadedLevelName;

        // Scene names are expected as "w" plus world digit plus level, so "w27" gives lnum 7; a
        // shorter or non-numeric name throws here.
        lnum = int.Parse(levelnum.Substring(2));

        if(WorldUnlock.num == 1) 
            str = "w1";
        
        else if(WorldUnlock.num == 2) 
            str = "w2";
        
        else if(WorldUnlock.num == 3) 
            str = "w3";

        // Saves the level for this world unless a higher one is already stored.
        if(lnum > PlayerPrefs.GetInt(str))
            PlayerPrefs.SetInt(str, lnum);

        // Finishing level 10 or later of world 1 or 2 unlocks the next world index.
        if(lnum >= 10 && str == "w1" && PlayerPrefs.GetInt("world") < 1) 
            PlayerPrefs.SetInt("world", 1);

        else if(lnum >= 10 && str == "w2"){
            print("levelnum" + levelnum.Substring(2));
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
