/*
 * Sets the texture of the second material slot on this object's renderer, chosen from ten assigned
 * textures. A challenger gets a random texture once, shortly after start. Any other object reads
 * the saved choices for six player objects from PlayerPrefs into Shop's static fields and applies
 * the one for Shop.player_object. Update then reapplies that choice every frame while scene build
 * index 5 is loaded, so the model always shows whatever the Shop fields hold. Update can already
 * run during Start's short wait, before the PlayerPrefs load has filled those fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class item_c_update : MonoBehaviour
{
    /// <summary>
    /// The ten textures map to the values 1 to 10 from the roll or the stored choice. A value
    /// outside 1–10 matches no branch, so the material keeps the texture it already has.
    /// </summary>
    public Texture item_c_01;
    public Texture item_c_02;
    public Texture item_c_03;
    public Texture item_c_04;
    public Texture item_c_05;
    public Texture item_c_06;
    public Texture item_c_07;
    public Texture item_c_08;
    public Texture item_c_09;
    public Texture item_c_10;
    /// <summary>
    /// Each instance holds its own roll, so challengers that start together are painted
    /// independently. NonSerialized keeps it out of saved scene data.
    /// </summary>
    [NonSerialized]
    public int random_texture = 1;
    private int material_number;
    /// <summary>
    /// Chooses the path taken in Start: true gives a random texture, false gives the saved player
    /// choice. Update never checks this flag, so in scene 5 even a challenger is repainted from the
    /// Shop fields.
    /// </summary>
    public bool challenger;

    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine. The roll happens at once, but all painting
    /// waits until after the yield below.
    /// </summary>
    public virtual IEnumerator Start()
    {
        // Range(1, 11) yields 1 to 10, one value per texture. The roll is also made for
        // non-challengers, but only the challenger branch reads it.
        random_texture = UnityEngine.Random.Range(1, 11);
        // Until this pause ends, the object shows the texture already on its material. Update may
        // run in the meantime.
        yield return new WaitForSeconds(0.01f);
        // Challengers never read PlayerPrefs or the Shop fields, so their look doesn't depend on
        // the player's selection.
        if (challenger)
        {
            // Every assignment calls GetComponent again and reads renderer.materials, which gives
            // this renderer its own material instances, so only this object's copy changes, not
            // the shared asset. Index 1 requires the renderer to have at least two material slots.
            // Exactly one branch matches, because the roll is a single value from 1 to 10.
            if (random_texture == 1)
                GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
            if (random_texture == 2)
                GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
            if (random_texture == 3)
                GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
            if (random_texture == 4)
                GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
            if (random_texture == 5)
                GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
            if (random_texture == 6)
                GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
            if (random_texture == 7)
                GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
            if (random_texture == 8)
                GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
            if (random_texture == 9)
                GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
            // The largest roll, 10, maps to the last texture. No fallback branch is needed, since
            // every possible roll is covered.
            if (random_texture == 10)
                GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
        }

        // This is a separate if rather than an else, but the two conditions exclude each other, so
        // only one path runs per object.
        if (!challenger)
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run all six values are
            // 0 until the defaults below are applied. The results overwrite Shop's static fields,
            // which every instance and Update read.
            Shop.player_object_01_item_c = PlayerPrefs.GetInt("player_object_01_item_c");
            Shop.player_object_02_item_c = PlayerPrefs.GetInt("player_object_02_item_c");
            Shop.player_object_03_item_c = PlayerPrefs.GetInt("player_object_03_item_c");
            Shop.player_object_04_item_c = PlayerPrefs.GetInt("player_object_04_item_c");
            Shop.player_object_05_item_c = PlayerPrefs.GetInt("player_object_05_item_c");
            Shop.player_object_06_item_c = PlayerPrefs.GetInt("player_object_06_item_c");
            // Zero counts as no saved choice and becomes 1, so item_c_01 is the default. Example:
            // no saved key, GetInt gives 0, the field becomes 1, and item_c_01 is painted. Only
            // the in-memory field changes; nothing is written back to PlayerPrefs here.
            if (Shop.player_object_01_item_c == 0)
                Shop.player_object_01_item_c = 1;
            if (Shop.player_object_02_item_c == 0)
                Shop.player_object_02_item_c = 1;
            if (Shop.player_object_03_item_c == 0)
                Shop.player_object_03_item_c = 1;
            if (Shop.player_object_04_item_c == 0)
                Shop.player_object_04_item_c = 1;
            if (Shop.player_object_05_item_c == 0)
                Shop.player_object_05_item_c = 1;
            // After these six checks no field is 0, but a saved value outside 1–10 is kept
            // unchanged and later matches no texture.
            if (Shop.player_object_06_item_c == 0)
                Shop.player_object_06_item_c = 1;
            // Shop.player_object picks which of the six stored choices applies. Example:
            // player_object 3 with player_object_03_item_c 7 paints item_c_07. A player_object
            // outside 1–6 matches no block and leaves the texture unchanged.
            if (Shop.player_object == 1)
            {
                // Only one of these ten checks can match, since each compares the same field with
                // a different constant.
                if (Shop.player_object_01_item_c == 1)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
                if (Shop.player_object_01_item_c == 2)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
                if (Shop.player_object_01_item_c == 3)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
                if (Shop.player_object_01_item_c == 4)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
                if (Shop.player_object_01_item_c == 5)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
                if (Shop.player_object_01_item_c == 6)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
                if (Shop.player_object_01_item_c == 7)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
                if (Shop.player_object_01_item_c == 8)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
                if (Shop.player_object_01_item_c == 9)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
                if (Shop.player_object_01_item_c == 10)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
            }

            // Object 2 reads its own field, so each object keeps a separate texture choice. For
            // example, a stored 4 gives item_c_04.
            if (Shop.player_object == 2)
            {
                if (Shop.player_object_02_item_c == 1)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
                if (Shop.player_object_02_item_c == 2)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
                if (Shop.player_object_02_item_c == 3)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
                if (Shop.player_object_02_item_c == 4)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
                if (Shop.player_object_02_item_c == 5)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
                if (Shop.player_object_02_item_c == 6)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
                if (Shop.player_object_02_item_c == 7)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
                if (Shop.player_object_02_item_c == 8)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
                if (Shop.player_object_02_item_c == 9)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
                if (Shop.player_object_02_item_c == 10)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
            }

            // Object 3 follows the same mapping. A stored 10 selects item_c_10, the last texture.
            if (Shop.player_object == 3)
            {
                if (Shop.player_object_03_item_c == 1)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
                if (Shop.player_object_03_item_c == 2)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
                if (Shop.player_object_03_item_c == 3)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
                if (Shop.player_object_03_item_c == 4)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
                if (Shop.player_object_03_item_c == 5)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
                if (Shop.player_object_03_item_c == 6)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
                if (Shop.player_object_03_item_c == 7)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
                if (Shop.player_object_03_item_c == 8)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
                if (Shop.player_object_03_item_c == 9)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
                if (Shop.player_object_03_item_c == 10)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
            }

            // Object 4 reads player_object_04_item_c. Its value came from PlayerPrefs, defaulted
            // to 1 if it was 0.
            if (Shop.player_object == 4)
            {
                if (Shop.player_object_04_item_c == 1)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
                if (Shop.player_object_04_item_c == 2)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
                if (Shop.player_object_04_item_c == 3)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
                if (Shop.player_object_04_item_c == 4)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
                if (Shop.player_object_04_item_c == 5)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
                if (Shop.player_object_04_item_c == 6)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
                if (Shop.player_object_04_item_c == 7)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
                if (Shop.player_object_04_item_c == 8)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
                if (Shop.player_object_04_item_c == 9)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
                if (Shop.player_object_04_item_c == 10)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
            }

            // Object 5 works the same way. A value such as 11 matches nothing here.
            if (Shop.player_object == 5)
            {
                if (Shop.player_object_05_item_c == 1)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
                if (Shop.player_object_05_item_c == 2)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
                if (Shop.player_object_05_item_c == 3)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
                if (Shop.player_object_05_item_c == 4)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
                if (Shop.player_object_05_item_c == 5)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
                if (Shop.player_object_05_item_c == 6)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
                if (Shop.player_object_05_item_c == 7)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
                if (Shop.player_object_05_item_c == 8)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
                if (Shop.player_object_05_item_c == 9)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
                if (Shop.player_object_05_item_c == 10)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
            }

            // Object 6 is the last selectable object. A player_object of 7 or more skips all six
            // blocks.
            if (Shop.player_object == 6)
            {
                if (Shop.player_object_06_item_c == 1)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
                if (Shop.player_object_06_item_c == 2)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
                if (Shop.player_object_06_item_c == 3)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
                if (Shop.player_object_06_item_c == 4)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
                if (Shop.player_object_06_item_c == 5)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
                if (Shop.player_object_06_item_c == 6)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
                if (Shop.player_object_06_item_c == 7)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
                if (Shop.player_object_06_item_c == 8)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
                if (Shop.player_object_06_item_c == 9)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
                if (Shop.player_object_06_item_c == 10)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
            }
        }
    }

    /// <summary>
    /// Runs every frame, but repaints only while the loaded scene has build index 5. It reads only
    /// Shop's static fields and never PlayerPrefs, so it shows in-memory values whether or not they
    /// have been saved.
    /// </summary>
    public virtual void Update()
    {
        // In any other scene, the texture set in Start stays fixed for the object's lifetime.
        if (Application.loadedLevel == 5)
        {
            // Same mapping as in Start, repeated every frame. Example: with player_object 1, if
            // player_object_01_item_c changes from 2 to 5, the next frame replaces item_c_02 with
            // item_c_05. The Renderer is fetched and the texture reassigned every frame, even when
            // nothing has changed.
            if (Shop.player_object == 1)
            {
                // If this frame comes before Start has loaded and defaulted the fields, a 0 still
                // in the field matches nothing and the current texture stays.
                if (Shop.player_object_01_item_c == 1)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
                if (Shop.player_object_01_item_c == 2)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
                if (Shop.player_object_01_item_c == 3)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
                if (Shop.player_object_01_item_c == 4)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
                if (Shop.player_object_01_item_c == 5)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
                if (Shop.player_object_01_item_c == 6)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
                if (Shop.player_object_01_item_c == 7)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
                if (Shop.player_object_01_item_c == 8)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
                if (Shop.player_object_01_item_c == 9)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
                if (Shop.player_object_01_item_c == 10)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
            }

            // Object 2's field drives the texture here. For example, a value of 6 keeps item_c_06
            // in place each frame.
            if (Shop.player_object == 2)
            {
                if (Shop.player_object_02_item_c == 1)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
                if (Shop.player_object_02_item_c == 2)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
                if (Shop.player_object_02_item_c == 3)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
                if (Shop.player_object_02_item_c == 4)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
                if (Shop.player_object_02_item_c == 5)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
                if (Shop.player_object_02_item_c == 6)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
                if (Shop.player_object_02_item_c == 7)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
                if (Shop.player_object_02_item_c == 8)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
                if (Shop.player_object_02_item_c == 9)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
                if (Shop.player_object_02_item_c == 10)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
            }

            // Object 3 is handled the same way, reading player_object_03_item_c on every frame.
            if (Shop.player_object == 3)
            {
                if (Shop.player_object_03_item_c == 1)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
                if (Shop.player_object_03_item_c == 2)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
                if (Shop.player_object_03_item_c == 3)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
                if (Shop.player_object_03_item_c == 4)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
                if (Shop.player_object_03_item_c == 5)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
                if (Shop.player_object_03_item_c == 6)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
                if (Shop.player_object_03_item_c == 7)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
                if (Shop.player_object_03_item_c == 8)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
                if (Shop.player_object_03_item_c == 9)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
                if (Shop.player_object_03_item_c == 10)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
            }

            // Object 4 uses player_object_04_item_c. A value of 8 paints item_c_08.
            if (Shop.player_object == 4)
            {
                if (Shop.player_object_04_item_c == 1)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
                if (Shop.player_object_04_item_c == 2)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
                if (Shop.player_object_04_item_c == 3)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
                if (Shop.player_object_04_item_c == 4)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
                if (Shop.player_object_04_item_c == 5)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
                if (Shop.player_object_04_item_c == 6)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
                if (Shop.player_object_04_item_c == 7)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
                if (Shop.player_object_04_item_c == 8)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
                if (Shop.player_object_04_item_c == 9)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
                if (Shop.player_object_04_item_c == 10)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
            }

            // Object 5 uses player_object_05_item_c. An out-of-range value leaves the texture
            // unchanged.
            if (Shop.player_object == 5)
            {
                if (Shop.player_object_05_item_c == 1)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
                if (Shop.player_object_05_item_c == 2)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
                if (Shop.player_object_05_item_c == 3)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
                if (Shop.player_object_05_item_c == 4)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
                if (Shop.player_object_05_item_c == 5)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
                if (Shop.player_object_05_item_c == 6)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
                if (Shop.player_object_05_item_c == 7)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
                if (Shop.player_object_05_item_c == 8)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
                if (Shop.player_object_05_item_c == 9)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
                if (Shop.player_object_05_item_c == 10)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
            }

            // Object 6 is the last block. If no block matches player_object, the frame changes
            // nothing.
            if (Shop.player_object == 6)
            {
                if (Shop.player_object_06_item_c == 1)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
                if (Shop.player_object_06_item_c == 2)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
                if (Shop.player_object_06_item_c == 3)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
                if (Shop.player_object_06_item_c == 4)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
                if (Shop.player_object_06_item_c == 5)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
                if (Shop.player_object_06_item_c == 6)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
                if (Shop.player_object_06_item_c == 7)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
                if (Shop.player_object_06_item_c == 8)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
                if (Shop.player_object_06_item_c == 9)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
                // The value 10 is the last case checked. Anything above it falls through with no
                // assignment.
                if (Shop.player_object_06_item_c == 10)
                    GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
            }
        }
    }
}
