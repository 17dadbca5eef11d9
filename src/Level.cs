/*
 * Shows the current Controller.level once, as label text, at start.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Level : MonoBehaviour 
{
    public virtual void Start()
    {
        this.GetComponent<Text>().text = "Level: " + Controller.level;
    }
}
