/*
 * Sets a shared bonus of 5000 on a win, else 1000, at start, and redraws that amount as label text
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Level_Bonus : MonoBehaviour 
{
    public bool win;
    [System.NonSerialized]
    public static int level_bonus;
    public virtual void Start()
    {
        if (win == true)
        {
            Level_Bonus.level_bonus = 5000;
        }
        if (!win)
        {
            Level_Bonus.level_bonus = 1000;
        }
    }
    public virtual void Update()
    {
        this.GetComponent<Text>().text = "Level Bonus: $" + Level_Bonus.level_bonus;
    }
}
