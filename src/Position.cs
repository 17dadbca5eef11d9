/*
 * Writes the shared race position into the attached Text once at start, followed by an English
 * ordinal suffix.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Position : MonoBehaviour 
{
    public virtual void Start()
    {
        // Zero and negative positions also get "st", and every value above 3 gets "th", so 11
        // gives "11th".
        if (Position_Controller.position <= 1)
        {
            this.GetComponent<Text>().text = Position_Controller.position + "st";
        }
        if (Position_Controller.position == 2)
        {
            this.GetComponent<Text>().text = Position_Controller.position + "nd";
        }
        if (Position_Controller.position == 3)
        {
            this.GetComponent<Text>().text = Position_Controller.position + "rd";
        }
        if (Position_Controller.position > 3)
        {
            this.GetComponent<Text>().text = Position_Controller.position + "th";
        }
    }
}
