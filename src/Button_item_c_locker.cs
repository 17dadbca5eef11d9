/*
 * Locks ten buyable items behind objects named locker_01 to locker_10, with each locker's state
 * kept in PlayerPrefs (1 means unlocked). Start runs as a coroutine that reloads all ten flags
 * into shared static fields once a second. It destroys this locker if its own flag is 1, so a
 * purchase saved in an earlier session or by another instance removes it. Unlock subtracts a fixed
 * price from Controller.money, sets this locker's flag, saves the money and all ten flags, then
 * destroys the locker. If money is short, it plays a refusal cue and messages the Shop object
 * instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

[Serializable]
public class Button_item_c_locker: MonoBehaviour
{
    private int locker_item_c = 1;
    /// <summary>
    /// These ten statics are shared by every locker instance. PlayerPrefs.GetInt returns 0 for a
    /// missing key, so a locker never saved reads as locked.
    /// </summary>
    [NonSerialized]
    public static int locker_item_c_01;
    [NonSerialized]
    public static int locker_item_c_02;
    [NonSerialized]
    public static int locker_item_c_03;
    [NonSerialized]
    public static int locker_item_c_04;
    [NonSerialized]
    public static int locker_item_c_05;
    [NonSerialized]
    public static int locker_item_c_06;
    [NonSerialized]
    public static int locker_item_c_07;
    [NonSerialized]
    public static int locker_item_c_08;
    [NonSerialized]
    public static int locker_item_c_09;
    [NonSerialized]
    public static int locker_item_c_10;
    /// <summary>
    /// Fixed cost of each locker: with money 7200, Unlock leaves 2200, while 4999 is refused.
    /// </summary>
    private float price = 5000;

    public virtual IEnumerator Start()
    {
        // The loop runs for the object's whole life, because destroying the GameObject also stops
        // this coroutine.
        while (true)
        {
            // The flags are reloaded on every pass, so the statics follow the saved values and
            // overwrite any in-memory flag that has not been saved.
            locker_item_c_01 = PlayerPrefs.GetInt("locker_item_c_01");
            locker_item_c_02 = PlayerPrefs.GetInt("locker_item_c_02");
            locker_item_c_03 = PlayerPrefs.GetInt("locker_item_c_03");
            locker_item_c_04 = PlayerPrefs.GetInt("locker_item_c_04");
            locker_item_c_05 = PlayerPrefs.GetInt("locker_item_c_05");
            locker_item_c_06 = PlayerPrefs.GetInt("locker_item_c_06");
            locker_item_c_07 = PlayerPrefs.GetInt("locker_item_c_07");
            locker_item_c_08 = PlayerPrefs.GetInt("locker_item_c_08");
            locker_item_c_09 = PlayerPrefs.GetInt("locker_item_c_09");
            locker_item_c_10 = PlayerPrefs.GetInt("locker_item_c_10");
            
            // All ten flags are read, but only the check matching this object's own name can
            // destroy it.
            if (transform.name == "locker_01" && locker_item_c_01 == 1)
            {
                Destroy (gameObject);
            }
            if (transform.name == "locker_02" && locker_item_c_02 == 1)
            {
                Destroy (gameObject);
            }
            if (transform.name == "locker_03" && locker_item_c_03 == 1)
            {
                Destroy (gameObject);
            }
            if (transform.name == "locker_04" && locker_item_c_04 == 1)
            {
                Destroy (gameObject);
            }
            if (transform.name == "locker_05" && locker_item_c_05 == 1)
            {
                Destroy (gameObject);
            }
            if (transform.name == "locker_06" && locker_item_c_06 == 1)
            {
                Destroy (gameObject);
            }
            if (transform.name == "locker_07" && locker_item_c_07 == 1)
            {
                Destroy (gameObject);
            }
            if (transform.name == "locker_08" && locker_item_c_08 == 1)
            {
                Destroy (gameObject);
            }
            if (transform.name == "locker_09" && locker_item_c_09 == 1)
            {
                Destroy (gameObject);
            }
            if (transform.name == "locker_10" && locker_item_c_10 == 1)
            {
                Destroy (gameObject);
            }
            
            // Because the check runs once a second, an unlocked locker can stay visible for up to
            // a second.
            yield return new WaitForSeconds (1f);
        }
    }

    public virtual void Unlock()
    {
        // Money equal to the price is enough, since the comparison is >=.
        if (Controller.money >= price)
        {
            Controller.money = Controller.money - price;

            // The int cast drops any fractional part of the money before saving.
            PlayerPrefs.SetInt("money",  (int) Controller.money);

            GameObject.Find ("Audio_Controller").SendMessage ("Audio_Money", SendMessageOptions.DontRequireReceiver);
			
            // Only the flag whose name matches this object is set to 1; the other nine keep their
            // current static values.
            if (transform.name == "locker_01")
            {
                locker_item_c_01 = 1;
            }
            if (transform.name == "locker_02")
            {
                locker_item_c_02 = 1;
            }
            if (transform.name == "locker_03")
            {
                locker_item_c_03 = 1;
            }
            if (transform.name == "locker_04")
            {
                locker_item_c_04 = 1;
            }
            if (transform.name == "locker_05")
            {
                locker_item_c_05 = 1;
            }
            if (transform.name == "locker_06")
            {
                locker_item_c_06 = 1;
            }
            if (transform.name == "locker_07")
            {
                locker_item_c_07 = 1;
            }
            if (transform.name == "locker_08")
            {
                locker_item_c_08 = 1;
            }
            if (transform.name == "locker_09")
            {
                locker_item_c_09 = 1;
            }
            if (transform.name == "locker_10")
            {
                locker_item_c_10 = 1;
            }
            
            // All ten keys are rewritten from the statics, so flags that other instances set in
            // memory are saved too.
            PlayerPrefs.SetInt("locker_item_c_01", locker_item_c_01);
            PlayerPrefs.SetInt("locker_item_c_02", locker_item_c_02);
            PlayerPrefs.SetInt("locker_item_c_03", locker_item_c_03);
            PlayerPrefs.SetInt("locker_item_c_04", locker_item_c_04);
            PlayerPrefs.SetInt("locker_item_c_05", locker_item_c_05);
            PlayerPrefs.SetInt("locker_item_c_06", locker_item_c_06);
            PlayerPrefs.SetInt("locker_item_c_07", locker_item_c_07);
            PlayerPrefs.SetInt("locker_item_c_08", locker_item_c_08);
            PlayerPrefs.SetInt("locker_item_c_09", locker_item_c_09);
            PlayerPrefs.SetInt("locker_item_c_10", locker_item_c_10);
            
            // The locker is removed at once here instead of waiting for the next Start check.
            Destroy (gameObject);
        } else
        {
            // On this path money and flags are left unchanged; only the refusal cue and the Shop
            // message are sent.
            GameObject.Find ("Audio_Controller").SendMessage ("Audio_Cant", SendMessageOptions.DontRequireReceiver);
            GameObject.Find ("Shop").SendMessage ("Shop", SendMessageOptions.DontRequireReceiver);
        }
    }
}
