/*
 * Colors one material slot on this object's renderer from an eight-entry color table, indexed 1 to
 * 8. The choice comes either at random or from the selection saved for the currently chosen player
 * object. Start copies six saved selections from PlayerPrefs into static Shop fields. It then
 * applies either a random entry (challenger) or the entry for the slot named by
 * Shop.player_object. While scene index 5 is loaded, Update re-reads those same Shop fields every
 * frame, so selections changed there show up on the object at once.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity component that tints material number material_number. Its Start and Update both read and
/// write static state held on Shop, so their results depend on whatever other code has put in those
/// fields.
/// </summary>
[Serializable]
public class item_b_Update : MonoBehaviour {
    /// <summary>
    /// Index into this object's Renderer.materials array. It must be below the renderer's material
    /// count, or every color assignment in Start and Update throws an index exception.
    /// </summary>
    public int material_number;

    public int random_color;

    /// <summary>
    /// When true, Start ignores the saved selections and picks one of the eight colors at random.
    /// When false, it shows the selection saved for the active player object.
    /// </summary>
    public bool challenger;

    public item_b_Update() => random_color = 1;

    /// <summary>
    /// Runs once when the component starts. It loads all six saved slots before branching, so Shop
    /// holds fresh values in both the challenger and the normal case. It then applies at most one
    /// color assignment.
    /// </summary>
    public virtual void Start() {
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so on a first run all six
        // fields start at 0. That value is not a table entry until the normal branch below maps it
        // to 1.
        Shop.player_object_01_item_b = PlayerPrefs.GetInt("player_object_01_item_b");
        Shop.player_object_02_item_b = PlayerPrefs.GetInt("player_object_02_item_b");
        Shop.player_object_03_item_b = PlayerPrefs.GetInt("player_object_03_item_b");
        Shop.player_object_04_item_b = PlayerPrefs.GetInt("player_object_04_item_b");
        Shop.player_object_05_item_b = PlayerPrefs.GetInt("player_object_05_item_b");
        Shop.player_object_06_item_b = PlayerPrefs.GetInt("player_object_06_item_b");
        // This block and the one below are mutually exclusive because challenger is not changed
        // between them.
        if (challenger) {
            // The integer overload of Random.Range excludes its upper bound, so num is 1 to 8 and
            // each of the eight entries is equally likely. The roll is not stored anywhere, so the
            // color is fixed only for this Start.
            var num = UnityEngine.Random.Range(1, 9);
            if (num == 1) {
                // Reading Renderer.materials gives this renderer its own material instances. The
                // tint therefore changes this object only, not other objects that share the same
                // material asset.
                GetComponent<Renderer>().materials[material_number].color = new Color32(152, 0, 0, 255);
            } else if (num == 2) {
                GetComponent<Renderer>().materials[material_number].color = new Color32(24, 52, 81, 255);
            } else if (num == 3) {
                GetComponent<Renderer>().materials[material_number].color = new Color32(49, 49, 49, 255);
            } else if (num == 4) {
                GetComponent<Renderer>().materials[material_number].color = new Color32(140, 140, 140, 255);
            } else if (num == 5) {
                GetComponent<Renderer>().materials[material_number].color = new Color32(43, 14, 42, 255);
            } else if (num == 6) {
                GetComponent<Renderer>().materials[material_number].color = new Color32(0, 0, 0, 255);
            } else if (num == 7) {
                // Entry 7 is the only one with alpha 235 instead of 255. Whether that shows as
                // transparency depends on the material's shader.
                GetComponent<Renderer>().materials[material_number].color = new Color32(43, 118, 0, 235);
            } else if (num == 8) {
                // Entry order here matches every selection block below, so number n means the same
                // color whether it came from the roll or from a saved slot.
                GetComponent<Renderer>().materials[material_number].color = new Color32(byte.MaxValue, 132, 0, 255);
            }
        }
        // The zero-to-one mapping happens only in this branch. It changes only the static Shop
        // fields and writes nothing back to PlayerPrefs, so an unsaved key still reads 0 on the
        // next Start.
        if (!challenger) {
            // Example: on a fresh install all six keys are missing, each field reads 0, and each
            // becomes 1, so the object shows table entry 1.
            if (Shop.player_object_01_item_b == 0) {
                Shop.player_object_01_item_b = 1;
            }
            if (Shop.player_object_02_item_b == 0) {
                Shop.player_object_02_item_b = 1;
            }
            if (Shop.player_object_03_item_b == 0) {
                Shop.player_object_03_item_b = 1;
            }
            if (Shop.player_object_04_item_b == 0) {
                Shop.player_object_04_item_b = 1;
            }
            if (Shop.player_object_05_item_b == 0) {
                Shop.player_object_05_item_b = 1;
            }
            if (Shop.player_object_06_item_b == 0) {
                Shop.player_object_06_item_b = 1;
            }
            // Shop.player_object chooses which of the six slots drives the color. Because the six
            // tests compare one value against distinct numbers, at most one block runs. A value
            // outside 1 to 6 runs none and leaves the material's authored color.
            if (Shop.player_object == 1) {
                // A slot value outside 1 to 8, such as a negative number saved by other code,
                // matches no branch. The material color then stays as it was.
                if (Shop.player_object_01_item_b == 1) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(152, 0, 0, 255);
                } else if (Shop.player_object_01_item_b == 2) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(24, 52, 81, 255);
                } else if (Shop.player_object_01_item_b == 3) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(49, 49, 49, 255);
                } else if (Shop.player_object_01_item_b == 4) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(140, 140, 140, 255);
                } else if (Shop.player_object_01_item_b == 5) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 14, 42, 255);
                } else if (Shop.player_object_01_item_b == 6) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(0, 0, 0, 255);
                } else if (Shop.player_object_01_item_b == 7) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 118, 0, 235);
                } else if (Shop.player_object_01_item_b == 8) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(byte.MaxValue, 132, 0, 255);
                }
            }
            // Same table as above, but read from slot 2. Example: player_object 2 with slot 2
            // saved as 4 applies the fourth entry.
            if (Shop.player_object == 2) {
                if (Shop.player_object_02_item_b == 1) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(152, 0, 0, 255);
                } else if (Shop.player_object_02_item_b == 2) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(24, 52, 81, 255);
                } else if (Shop.player_object_02_item_b == 3) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(49, 49, 49, 255);
                } else if (Shop.player_object_02_item_b == 4) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(140, 140, 140, 255);
                } else if (Shop.player_object_02_item_b == 5) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 14, 42, 255);
                } else if (Shop.player_object_02_item_b == 6) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(0, 0, 0, 255);
                } else if (Shop.player_object_02_item_b == 7) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 118, 0, 235);
                } else if (Shop.player_object_02_item_b == 8) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(byte.MaxValue, 132, 0, 255);
                }
            }
            // Same table, driven by slot 3 when player object 3 is active.
            if (Shop.player_object == 3) {
                if (Shop.player_object_03_item_b == 1) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(152, 0, 0, 255);
                } else if (Shop.player_object_03_item_b == 2) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(24, 52, 81, 255);
                } else if (Shop.player_object_03_item_b == 3) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(49, 49, 49, 255);
                } else if (Shop.player_object_03_item_b == 4) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(140, 140, 140, 255);
                } else if (Shop.player_object_03_item_b == 5) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 14, 42, 255);
                } else if (Shop.player_object_03_item_b == 6) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(0, 0, 0, 255);
                } else if (Shop.player_object_03_item_b == 7) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 118, 0, 235);
                } else if (Shop.player_object_03_item_b == 8) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(byte.MaxValue, 132, 0, 255);
                }
            }
            // Same table, driven by slot 4 when player object 4 is active.
            if (Shop.player_object == 4) {
                if (Shop.player_object_04_item_b == 1) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(152, 0, 0, 255);
                } else if (Shop.player_object_04_item_b == 2) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(24, 52, 81, 255);
                } else if (Shop.player_object_04_item_b == 3) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(49, 49, 49, 255);
                } else if (Shop.player_object_04_item_b == 4) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(140, 140, 140, 255);
                } else if (Shop.player_object_04_item_b == 5) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 14, 42, 255);
                } else if (Shop.player_object_04_item_b == 6) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(0, 0, 0, 255);
                } else if (Shop.player_object_04_item_b == 7) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 118, 0, 235);
                } else if (Shop.player_object_04_item_b == 8) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(byte.MaxValue, 132, 0, 255);
                }
            }
            // Same table, driven by slot 5 when player object 5 is active.
            if (Shop.player_object == 5) {
                if (Shop.player_object_05_item_b == 1) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(152, 0, 0, 255);
                } else if (Shop.player_object_05_item_b == 2) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(24, 52, 81, 255);
                } else if (Shop.player_object_05_item_b == 3) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(49, 49, 49, 255);
                } else if (Shop.player_object_05_item_b == 4) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(140, 140, 140, 255);
                } else if (Shop.player_object_05_item_b == 5) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 14, 42, 255);
                } else if (Shop.player_object_05_item_b == 6) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(0, 0, 0, 255);
                } else if (Shop.player_object_05_item_b == 7) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 118, 0, 235);
                } else if (Shop.player_object_05_item_b == 8) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(byte.MaxValue, 132, 0, 255);
                }
            }
            // Same table, driven by slot 6 when player object 6 is active. This is the last block
            // Start can reach before returning.
            if (Shop.player_object == 6) {
                if (Shop.player_object_06_item_b == 1) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(152, 0, 0, 255);
                } else if (Shop.player_object_06_item_b == 2) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(24, 52, 81, 255);
                } else if (Shop.player_object_06_item_b == 3) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(49, 49, 49, 255);
                } else if (Shop.player_object_06_item_b == 4) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(140, 140, 140, 255);
                } else if (Shop.player_object_06_item_b == 5) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 14, 42, 255);
                } else if (Shop.player_object_06_item_b == 6) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(0, 0, 0, 255);
                } else if (Shop.player_object_06_item_b == 7) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 118, 0, 235);
                } else if (Shop.player_object_06_item_b == 8) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(byte.MaxValue, 132, 0, 255);
                }
            }
        }
    }

    /// <summary>
    /// Runs every frame but only acts while scene index 5 is loaded. It repeats Start's lookup
    /// against the live Shop fields, so a selection changed there recolors the object on the next
    /// frame. It neither reads challenger nor maps 0 to 1. In scene 5, a saved selection therefore
    /// replaces a random color from Start, and a 0 or out-of-range value leaves the last color in
    /// place.
    /// </summary>
    public virtual void Update() {
        // Application.loadedLevel is the build index of the loaded scene. In any other scene the
        // object keeps whatever color Start gave it.
        if (Application.loadedLevel == 5) {
            // Example: with player_object 1 and slot 1 at 3, the third entry is reassigned every
            // frame until either value changes.
            if (Shop.player_object == 1) {
                if (Shop.player_object_01_item_b == 1) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(152, 0, 0, 255);
                } else if (Shop.player_object_01_item_b == 2) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(24, 52, 81, 255);
                } else if (Shop.player_object_01_item_b == 3) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(49, 49, 49, 255);
                } else if (Shop.player_object_01_item_b == 4) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(140, 140, 140, 255);
                } else if (Shop.player_object_01_item_b == 5) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 14, 42, 255);
                } else if (Shop.player_object_01_item_b == 6) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(0, 0, 0, 255);
                } else if (Shop.player_object_01_item_b == 7) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 118, 0, 235);
                } else if (Shop.player_object_01_item_b == 8) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(byte.MaxValue, 132, 0, 255);
                }
            }
            // Slot 2 drives the color while player object 2 is active in scene 5.
            if (Shop.player_object == 2) {
                if (Shop.player_object_02_item_b == 1) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(152, 0, 0, 255);
                } else if (Shop.player_object_02_item_b == 2) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(24, 52, 81, 255);
                } else if (Shop.player_object_02_item_b == 3) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(49, 49, 49, 255);
                } else if (Shop.player_object_02_item_b == 4) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(140, 140, 140, 255);
                } else if (Shop.player_object_02_item_b == 5) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 14, 42, 255);
                } else if (Shop.player_object_02_item_b == 6) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(0, 0, 0, 255);
                } else if (Shop.player_object_02_item_b == 7) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 118, 0, 235);
                } else if (Shop.player_object_02_item_b == 8) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(byte.MaxValue, 132, 0, 255);
                }
            }
            // Slot 3 drives the color while player object 3 is active in scene 5.
            if (Shop.player_object == 3) {
                if (Shop.player_object_03_item_b == 1) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(152, 0, 0, 255);
                } else if (Shop.player_object_03_item_b == 2) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(24, 52, 81, 255);
                } else if (Shop.player_object_03_item_b == 3) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(49, 49, 49, 255);
                } else if (Shop.player_object_03_item_b == 4) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(140, 140, 140, 255);
                } else if (Shop.player_object_03_item_b == 5) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 14, 42, 255);
                } else if (Shop.player_object_03_item_b == 6) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(0, 0, 0, 255);
                } else if (Shop.player_object_03_item_b == 7) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 118, 0, 235);
                } else if (Shop.player_object_03_item_b == 8) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(byte.MaxValue, 132, 0, 255);
                }
            }
            // Slot 4 drives the color while player object 4 is active in scene 5.
            if (Shop.player_object == 4) {
                if (Shop.player_object_04_item_b == 1) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(152, 0, 0, 255);
                } else if (Shop.player_object_04_item_b == 2) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(24, 52, 81, 255);
                } else if (Shop.player_object_04_item_b == 3) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(49, 49, 49, 255);
                } else if (Shop.player_object_04_item_b == 4) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(140, 140, 140, 255);
                } else if (Shop.player_object_04_item_b == 5) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 14, 42, 255);
                } else if (Shop.player_object_04_item_b == 6) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(0, 0, 0, 255);
                } else if (Shop.player_object_04_item_b == 7) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 118, 0, 235);
                } else if (Shop.player_object_04_item_b == 8) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(byte.MaxValue, 132, 0, 255);
                }
            }
            // Slot 5 drives the color while player object 5 is active in scene 5.
            if (Shop.player_object == 5) {
                if (Shop.player_object_05_item_b == 1) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(152, 0, 0, 255);
                } else if (Shop.player_object_05_item_b == 2) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(24, 52, 81, 255);
                } else if (Shop.player_object_05_item_b == 3) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(49, 49, 49, 255);
                } else if (Shop.player_object_05_item_b == 4) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(140, 140, 140, 255);
                } else if (Shop.player_object_05_item_b == 5) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 14, 42, 255);
                } else if (Shop.player_object_05_item_b == 6) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(0, 0, 0, 255);
                } else if (Shop.player_object_05_item_b == 7) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 118, 0, 235);
                } else if (Shop.player_object_05_item_b == 8) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(byte.MaxValue, 132, 0, 255);
                }
            }
            // Slot 6 drives the color while player object 6 is active in scene 5. As in Start,
            // only one of these six blocks can match in a frame.
            if (Shop.player_object == 6) {
                if (Shop.player_object_06_item_b == 1) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(152, 0, 0, 255);
                } else if (Shop.player_object_06_item_b == 2) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(24, 52, 81, 255);
                } else if (Shop.player_object_06_item_b == 3) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(49, 49, 49, 255);
                } else if (Shop.player_object_06_item_b == 4) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(140, 140, 140, 255);
                } else if (Shop.player_object_06_item_b == 5) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 14, 42, 255);
                } else if (Shop.player_object_06_item_b == 6) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(0, 0, 0, 255);
                } else if (Shop.player_object_06_item_b == 7) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(43, 118, 0, 235);
                } else if (Shop.player_object_06_item_b == 8) {
                    GetComponent<Renderer>().materials[material_number].color = new Color32(byte.MaxValue, 132, 0, 255);
                }
            }
        }
    }
}
