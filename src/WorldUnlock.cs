/*
 * World selection screen. Buttons up to the stored "world" value show their world texture and
 * others show their own locked texture. Tapping an unlocked one stores the world in num and loads
 * level selection.
 */
using UnityEngine;


[System.Serializable]
public class WorldUnlock :     MonoBehaviour
    {
     public GUITexture [] worldArray;
     public Texture2D [] worldArray_tex;
     public Texture2D [] locked;
    [System.NonSerialized]
    static public int num = 1;
	
    public virtual void Start()
    {
        for(int i = 0; i < worldArray.Length; i++)
      {
            if(i <= PlayerPrefs.GetInt("world"))
            {
                print("world=" + i);
                worldArray[i].texture = worldArray_tex[i];
            }
		 else
                worldArray[i].texture = locked[i];
      }
}

    public virtual void Update()
    {
        for(int i = 0; i < worldArray.Length; i++)
        {
            // GetMouseButton is true on every frame the touch is held, unlike GetMouseButtonDown.
            if(Input.GetMouseButton(0) && worldArray[i].HitTest(Input.mousePosition) && i <= PlayerPrefs.GetInt("world")) 
            {
                num = i + 1;
                Application.LoadLevel("LevelSelection");
            }
        }
    }

    public virtual void Main() {
	}
}
