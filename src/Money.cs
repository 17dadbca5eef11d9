/*
 * Redraws Controller.money every frame as label text, rounded to no decimals.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Money : MonoBehaviour 
{
    public virtual void Update()
    {
        this.GetComponent<Text>().text = Controller.money.ToString("f0");
    }
}
