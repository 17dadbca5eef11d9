/*
 * Every frame, sets the x scale of two bar objects, speed and power, to fixed widths picked by the
 * value of Shop.player_object. Values 1 to 4 each have their own pair of widths. Any other value
 * leaves both bars at their last scale. Only x changes, while y and z keep whatever they already
 * were.
 */
using UnityEngine;

[System.Serializable]
public class Statistic : MonoBehaviour 
{
    public GameObject speed;
    public GameObject power;
    public virtual void Update()
    {
        if (Shop.player_object == 1)
        {
            // Value 1 gives widths of 0.5 for speed and 0.3 for power, and both widths grow with
            // each higher value.
            float speedWidth1 = 0.5f;
            // localScale returns a struct copy, so x is set on the copy and the whole vector is
            // written back.
            Vector3 speedScale1 = this.speed.transform.localScale;
            speedScale1.x = speedWidth1;
            this.speed.transform.localScale = speedScale1;
        }
        if (Shop.player_object == 1)
        {
            float powerWidth1 = 0.3f;
            Vector3 powerScale1 = this.power.transform.localScale;
            powerScale1.x = powerWidth1;
            this.power.transform.localScale = powerScale1;
        }
        if (Shop.player_object == 2)
        {
            float speedWidth2 = 0.52f;
            Vector3 speedScale2 = this.speed.transform.localScale;
            speedScale2.x = speedWidth2;
            this.speed.transform.localScale = speedScale2;
        }
        if (Shop.player_object == 2)
        {
            float powerWidth2 = 0.34f;
            Vector3 powerScale2 = this.power.transform.localScale;
            powerScale2.x = powerWidth2;
            this.power.transform.localScale = powerScale2;
        }
        if (Shop.player_object == 3)
        {
            float speedWidth3 = 0.56f;
            Vector3 speedScale3 = this.speed.transform.localScale;
            speedScale3.x = speedWidth3;
            this.speed.transform.localScale = speedScale3;
        }
        if (Shop.player_object == 3)
        {
            float powerWidth3 = 0.55f;
            Vector3 powerScale3 = this.power.transform.localScale;
            powerScale3.x = powerWidth3;
            this.power.transform.localScale = powerScale3;
        }
        // Value 4 gives the widest bars, 0.64 for speed and 0.7 for power.
        if (Shop.player_object == 4)
        {
            float speedWidth4 = 0.64f;
            Vector3 speedScale4 = this.speed.transform.localScale;
            speedScale4.x = speedWidth4;
            this.speed.transform.localScale = speedScale4;
        }
        if (Shop.player_object == 4)
        {
            float powerWidth4 = 0.7f;
            Vector3 powerScale4 = this.power.transform.localScale;
            powerScale4.x = powerWidth4;
            this.power.transform.localScale = powerScale4;
        }
    }
}
