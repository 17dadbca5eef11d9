/*
 * Gives each button a number from 1 to 10 based on its transform name, and on Set records that
 * number in one of six Shop slots. Shop.player_object chooses the slot. All six slots are then
 * saved to PlayerPrefs and a tune cue is sent to the Audio_Controller object. Start must run
 * before Set, or button keeps its default.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

[Serializable]
public class Button_item_c: MonoBehaviour
{
    /// <summary>
    /// Stays 1 when the transform name matches none of Button_01 to Button_10.
    /// </summary>
    public int button = 1;

    public virtual void Start()
    {
        // Names are compared exactly and with case, so "Button_07" gives 7, while "Button_7"
        // leaves button at 1.
        if (transform.name == "Button_01")
        {
            button = 1;
        }
        if (transform.name == "Button_02")
        {
            button = 2;
        }
        if (transform.name == "Button_03")
        {
            button = 3;
        }
        if (transform.name == "Button_04")
        {
            button = 4;
        }
        if (transform.name == "Button_05")
        {
            button = 5;
        }
        if (transform.name == "Button_06")
        {
            button = 6;
        }
        if (transform.name == "Button_07")
        {
            button = 7;
        }
        if (transform.name == "Button_08")
        {
            button = 8;
        }
        if (transform.name == "Button_09")
        {
            button = 9;
        }
        if (transform.name == "Button_10")
        {
            button = 10;
        }
    }

    public virtual void Set()
    {
        // A Shop.player_object value outside 1 to 6 changes no slot, but all six slots are still
        // saved below.
        if (Shop.player_object == 1)
        {
            Shop.player_object_01_item_c = button;
        }
        if (Shop.player_object == 2)
        {
            Shop.player_object_02_item_c = button;
        }
        if (Shop.player_object == 3)
        {
            Shop.player_object_03_item_c = button;
        }
        if (Shop.player_object == 4)
        {
            Shop.player_object_04_item_c = button;
        }
        if (Shop.player_object == 5)
        {
            Shop.player_object_05_item_c = button;
        }
        if (Shop.player_object == 6)
        {
            Shop.player_object_06_item_c = button;
        }
        
        // All six keys are written on every call, so the saved values match whatever the Shop
        // statics hold now, not only the slot just changed.
        PlayerPrefs.SetInt("player_object_01_item_c", Shop.player_object_01_item_c);
        PlayerPrefs.SetInt("player_object_02_item_c", Shop.player_object_02_item_c);
        PlayerPrefs.SetInt("player_object_03_item_c", Shop.player_object_03_item_c);
        PlayerPrefs.SetInt("player_object_04_item_c", Shop.player_object_04_item_c);
        PlayerPrefs.SetInt("player_object_05_item_c", Shop.player_object_05_item_c);
        PlayerPrefs.SetInt("player_object_06_item_c", Shop.player_object_06_item_c);
        
        // With DontRequireReceiver, no error is raised if no script on Audio_Controller has an
        // Audio_Tune method.
        GameObject.Find ("Audio_Controller").SendMessage ("Audio_Tune", SendMessageOptions.DontRequireReceiver);
    }
}
