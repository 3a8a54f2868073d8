/*
 * Each frame, sets which shop controls are visible for one skin or one playable. The choice
 * depends on the ownership and selection values in the GameData component of an object named
 * Game_Data_Save. Update first makes sure it holds that object, then picks the item by Which_Skin
 * or Which_Playable and reads the matching owned flag. An owned item shows the wear button or the
 * wearing label, depending on whether it is the current one, and hides its purchase controls. An
 * unowned item hides both wearing controls and shows either the five Buying_Parts or, when isFree
 * is set, the Free_Button. Nothing is cached, so a change in GameData shows on the next frame.
 */
using UnityEngine;

public class CharacterBoughtDisplay : MonoBehaviour
{
    /// <summary>
    /// When true, Update checks the skin slot given by Which_Skin. This flag does not exclude
    /// Playables: if both are true and both indexes are in range, the playable block runs second in
    /// the same frame, and its SetActive calls are the ones left in place.
    /// </summary>
    public bool Player_Skins;
    /// <summary>
    /// Skin slot, matched against 1 through 9. Any other value, such as 0 or 10, makes the skin
    /// block write nothing, so every control keeps the active state it had before.
    /// </summary>
    public int Which_Skin;
    /// <summary>
    /// When true, Update checks the playable slot given by Which_Playable, after any skin checks in
    /// the same frame.
    /// </summary>
    public bool Playables;
    /// <summary>
    /// Playable slot, matched against 1 through 15. Values outside that range change nothing.
    /// </summary>
    public int Which_Playable;
    /// <summary>
    /// Object that carries the GameData component. It may start empty: Update looks it up by name
    /// and does nothing else until it is found. It must have a GameData component, because every
    /// branch reads a field straight from GetComponent&lt;GameData&gt;() and would throw on a null
    /// result.
    /// </summary>
    public GameObject Game_Data_Save;
    /// <summary>
    /// Purchase controls for a paid item. Indexes 0 to 4 are written on every frame where isFree is
    /// false, so the array then needs at least five entries or the index throws. Entries past index
    /// 4 are never touched.
    /// </summary>
    public GameObject[] Buying_Parts;
    /// <summary>
    /// Shown only when the item is owned and is not the current one. Hidden for owned-and-current
    /// items and for every unowned item.
    /// </summary>
    public GameObject Wear_Button;
    /// <summary>
    /// Shown only when the item is owned and equals the current skin or playable. Hidden in every
    /// other branch that is reached.
    /// </summary>
    public GameObject Wearing_Label;
    /// <summary>
    /// Chooses which purchase control an unowned item shows: false shows the five Buying_Parts,
    /// true shows Free_Button. When it is true, Buying_Parts is never read, so the array may be
    /// empty for free items.
    /// </summary>
    public bool isFree;
    /// <summary>
    /// Shown only for an unowned item while isFree is true, and hidden once the item is owned. For
    /// an unowned paid item it is not written, so it keeps whatever state it had in the scene or on
    /// an earlier frame.
    /// </summary>
    public GameObject Free_Button;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Unity's overloaded null check also treats a destroyed object as null. If Game_Data_Save
        // is destroyed, the lookup in the else branch runs again on the next frame instead of a
        // field read failing.
        if (Game_Data_Save != null)
        {
            // The skin and playable blocks are separate ifs, not if/else, so both run in one frame
            // when both flags are set.
            if (Player_Skins == true)
            {
                // Within the skin block only the branch equal to Which_Skin does anything. Each
                // branch fetches GameData afresh for every field it reads, rather than keeping a
                // reference.
                if (Which_Skin == 1)
                {
                    // Ownership is an int flag, and only the exact value 1 counts as owned. A flag
                    // of 0, 2 or -1 takes the unowned branch below.
                    if (Game_Data_Save.GetComponent<GameData>().Player_Skin_1_Owned == 1)
                    {
                        // Worked case: Which_Skin 1, Player_Skin_1_Owned 1 and Current_Skin 1 show
                        // Wearing_Label and hide Wear_Button. With Current_Skin 4 instead, the
                        // else branch shows Wear_Button and hides the label.
                        if (Game_Data_Save.GetComponent<GameData>().Current_Skin == 1)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        // Once owned, the purchase controls are hidden. A paid item hides all five
                        // Buying_Parts and Free_Button. A free item only hides Free_Button,
                        // because with isFree true this branch leaves Buying_Parts as they are.
                        if (isFree == false)
                        {
                            // Indexes 0 to 4 are written one at a time. If the array has fewer
                            // than five elements, an IndexOutOfRangeException ends this Update
                            // call partway, leaving the later controls unwritten for the frame.
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            // Free_Button is hidden here as well. An item that showed Free_Button
                            // while isFree was true therefore loses it once owned, even if isFree
                            // has since turned false.
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        // Unowned: neither wearing control applies, so both are hidden before the
                        // purchase control is chosen.
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        // A paid, unowned item shows all five Buying_Parts. Free_Button is not set
                        // on this path, so it keeps whatever active state it had from the scene or
                        // an earlier frame.
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            // A free, unowned item shows Free_Button only, and Buying_Parts are
                            // not touched in this case.
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Skin 2 follows the same rules as skin 1, keyed on Player_Skin_2_Owned and
                // Current_Skin equal to 2.
                if (Which_Skin == 2)
                {
                    // Example: Player_Skin_2_Owned 0 with isFree false hides Wear_Button and
                    // Wearing_Label and shows the five Buying_Parts.
                    if (Game_Data_Save.GetComponent<GameData>().Player_Skin_2_Owned == 1)
                    {
                        // For an owned skin, the label appears only when Current_Skin equals this
                        // slot, here 2. Any other Current_Skin, including 0, shows Wear_Button.
                        if (Game_Data_Save.GetComponent<GameData>().Current_Skin == 2)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        // These writes repeat on every frame while the item stays owned. Anything
                        // else that turns Buying_Parts on for an owned paid item is therefore
                        // switched off again on the next Update.
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        // Because both wearing controls are set inactive here, an unowned skin
                        // never shows Wear_Button or Wearing_Label, even if Current_Skin equals 2.
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Skin 3 counts as owned when Player_Skin_3_Owned is 1 and as worn when
                // Current_Skin is 3.
                if (Which_Skin == 3)
                {
                    // Worked case: owned flag 1, Current_Skin 5 and isFree false give Wear_Button
                    // on, Wearing_Label off, Buying_Parts 0 to 4 off and Free_Button off.
                    if (Game_Data_Save.GetComponent<GameData>().Player_Skin_3_Owned == 1)
                    {
                        if (Game_Data_Save.GetComponent<GameData>().Current_Skin == 3)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        // For an owned free item only Free_Button is switched off. If Buying_Parts
                        // were shown while isFree was false and isFree is then turned on, they
                        // stay shown.
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        // Unowned skin 3 with isFree true: both wearing controls are off and
                        // Free_Button is on.
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Skin 4. Like the others it tests Which_Skin with its own if, so a value such as
                // 0 or 10 passes all nine tests without a match.
                if (Which_Skin == 4)
                {
                    // Player_Skin_4_Owned and Current_Skin are read from the same GameData on each
                    // frame. A purchase or selection that updates those fields is reflected here
                    // on the next Update.
                    if (Game_Data_Save.GetComponent<GameData>().Player_Skin_4_Owned == 1)
                    {
                        if (Game_Data_Save.GetComponent<GameData>().Current_Skin == 4)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        // Unowned skin 4: the wearing controls are hidden first, then isFree
                        // decides between Buying_Parts and Free_Button.
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Skin 5, keyed on Player_Skin_5_Owned and Current_Skin 5.
                if (Which_Skin == 5)
                {
                    if (Game_Data_Save.GetComponent<GameData>().Player_Skin_5_Owned == 1)
                    {
                        // Example: owned with Current_Skin 5 gives Wearing_Label on and
                        // Wear_Button off. Owned with Current_Skin 1 gives the reverse.
                        if (Game_Data_Save.GetComponent<GameData>().Current_Skin == 5)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        // Any value of Player_Skin_5_Owned other than 1 lands here, and with
                        // isFree false Buying_Parts 0 to 4 are switched on.
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Skin 6 has the same outcome table as skin 1, with slot number 6.
                if (Which_Skin == 6)
                {
                    // The GameData component is fetched again for each field read in this branch.
                    // The display therefore depends on that component staying on Game_Data_Save
                    // while this object is active.
                    if (Game_Data_Save.GetComponent<GameData>().Player_Skin_6_Owned == 1)
                    {
                        if (Game_Data_Save.GetComponent<GameData>().Current_Skin == 6)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            // Free and owned: only Free_Button is switched off here. Buying_Parts
                            // keep their state, and the wearing controls stay as set just above.
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Skin 7, keyed on Player_Skin_7_Owned and Current_Skin 7.
                if (Which_Skin == 7)
                {
                    // Example: Player_Skin_7_Owned 1, Current_Skin 7 and isFree true give
                    // Wearing_Label on, Wear_Button off and Free_Button off, with Buying_Parts
                    // untouched.
                    if (Game_Data_Save.GetComponent<GameData>().Player_Skin_7_Owned == 1)
                    {
                        if (Game_Data_Save.GetComponent<GameData>().Current_Skin == 7)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        // Not owned: Wear_Button and Wearing_Label are both hidden, whatever
                        // Current_Skin holds.
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Skin 8, keyed on Player_Skin_8_Owned and Current_Skin 8.
                if (Which_Skin == 8)
                {
                    if (Game_Data_Save.GetComponent<GameData>().Player_Skin_8_Owned == 1)
                    {
                        if (Game_Data_Save.GetComponent<GameData>().Current_Skin == 8)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        // An unowned paid skin 8 shows Buying_Parts 0 to 4. Free_Button is not
                        // written on this path.
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Skin 9 is the highest slot checked. A Which_Skin above 9 leaves every control as
                // it was.
                if (Which_Skin == 9)
                {
                    // Example: Player_Skin_9_Owned 0 with isFree true turns both wearing controls
                    // off and Free_Button on.
                    if (Game_Data_Save.GetComponent<GameData>().Player_Skin_9_Owned == 1)
                    {
                        if (Game_Data_Save.GetComponent<GameData>().Current_Skin == 9)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
            }
            // The playable block runs after the skin block in the same frame. It uses the same
            // controls and the same outcome rules, but reads the Playable_N_Owned flags and
            // compares against Current_Playable instead of the skin fields.
            if (Playables == true)
            {
                // Which_Playable 1 to 15 each have their own branch, and only the branch equal to
                // Which_Playable runs.
                if (Which_Playable == 1)
                {
                    // As with skins, only an owned flag of exactly 1 counts as owned.
                    if (Game_Data_Save.GetComponent<GameData>().Playable_1_Owned == 1)
                    {
                        // Worked case: Playable_1_Owned 1 with Current_Playable 1 shows
                        // Wearing_Label. With Current_Playable 3 it shows Wear_Button instead.
                        if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 1)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        // For an owned playable the purchase controls are hidden, split on isFree
                        // the same way as for skins.
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        // Unowned playable: both wearing controls are hidden, then isFree decides
                        // whether Buying_Parts or Free_Button are shown.
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Playable 2, keyed on Playable_2_Owned and Current_Playable 2.
                if (Which_Playable == 2)
                {
                    if (Game_Data_Save.GetComponent<GameData>().Playable_2_Owned == 1)
                    {
                        // Current_Playable is a separate field from Current_Skin. A skin display
                        // and a playable display can therefore both show Wearing_Label at the same
                        // time.
                        if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 2)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        // If Player_Skins is also true on this object, these writes replace
                        // whatever the skin block set earlier in this frame.
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Playable 3, keyed on Playable_3_Owned and Current_Playable 3.
                if (Which_Playable == 3)
                {
                    // Example: Playable_3_Owned 1, Current_Playable 7 and isFree false give
                    // Wear_Button on, Wearing_Label off, Buying_Parts 0 to 4 off and Free_Button
                    // off.
                    if (Game_Data_Save.GetComponent<GameData>().Playable_3_Owned == 1)
                    {
                        if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 3)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Playable 4, keyed on Playable_4_Owned and Current_Playable 4.
                if (Which_Playable == 4)
                {
                    if (Game_Data_Save.GetComponent<GameData>().Playable_4_Owned == 1)
                    {
                        if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 4)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        // An unowned playable 4 with isFree false needs Buying_Parts to hold at
                        // least five entries, as every paid branch does.
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Playable 5, keyed on Playable_5_Owned and Current_Playable 5.
                if (Which_Playable == 5)
                {
                    // Example: Playable_5_Owned 0 with isFree true gives Wear_Button off,
                    // Wearing_Label off and Free_Button on.
                    if (Game_Data_Save.GetComponent<GameData>().Playable_5_Owned == 1)
                    {
                        if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 5)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Playable 6, keyed on Playable_6_Owned and Current_Playable 6.
                if (Which_Playable == 6)
                {
                    if (Game_Data_Save.GetComponent<GameData>().Playable_6_Owned == 1)
                    {
                        if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 6)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        // For an owned free playable, Free_Button is the only purchase control
                        // written.
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Playable 7, keyed on Playable_7_Owned and Current_Playable 7.
                if (Which_Playable == 7)
                {
                    // Ownership is checked again on every frame. Setting Playable_7_Owned back to
                    // 0 brings the purchase controls back on the next Update.
                    if (Game_Data_Save.GetComponent<GameData>().Playable_7_Owned == 1)
                    {
                        if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 7)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Playable 8, keyed on Playable_8_Owned and Current_Playable 8.
                if (Which_Playable == 8)
                {
                    if (Game_Data_Save.GetComponent<GameData>().Playable_8_Owned == 1)
                    {
                        if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 8)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        // Unowned playable 8: the wearing controls are hidden no matter what
                        // Current_Playable holds.
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Playable 9, keyed on Playable_9_Owned and Current_Playable 9.
                if (Which_Playable == 9)
                {
                    if (Game_Data_Save.GetComponent<GameData>().Playable_9_Owned == 1)
                    {
                        // Example: owned with Current_Playable 9 gives Wearing_Label on. Owned
                        // with Current_Playable 0 gives Wear_Button on.
                        if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 9)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Playable 10, keyed on Playable_10_Owned and Current_Playable 10.
                if (Which_Playable == 10)
                {
                    if (Game_Data_Save.GetComponent<GameData>().Playable_10_Owned == 1)
                    {
                        if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 10)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        // Unowned playable 10: both wearing controls are off before the purchase
                        // control is picked.
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Playable 11, keyed on Playable_11_Owned and Current_Playable 11.
                if (Which_Playable == 11)
                {
                    // Example: Playable_11_Owned 2 is not 1, so the item counts as unowned and,
                    // with isFree false, Buying_Parts 0 to 4 are shown.
                    if (Game_Data_Save.GetComponent<GameData>().Playable_11_Owned == 1)
                    {
                        if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 11)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Playable 12, keyed on Playable_12_Owned and Current_Playable 12.
                if (Which_Playable == 12)
                {
                    if (Game_Data_Save.GetComponent<GameData>().Playable_12_Owned == 1)
                    {
                        if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 12)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        // Unowned playable 12: Free_Button is written only when isFree is true.
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Playable 13, keyed on Playable_13_Owned and Current_Playable 13.
                if (Which_Playable == 13)
                {
                    if (Game_Data_Save.GetComponent<GameData>().Playable_13_Owned == 1)
                    {
                        // Only Current_Playable 13 shows Wearing_Label for this owned item. Every
                        // other value shows Wear_Button.
                        if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 13)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Playable 14, keyed on Playable_14_Owned and Current_Playable 14.
                if (Which_Playable == 14)
                {
                    if (Game_Data_Save.GetComponent<GameData>().Playable_14_Owned == 1)
                    {
                        if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 14)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        // Unowned playable 14 with isFree true: wearing controls off, Free_Button
                        // on, Buying_Parts left as they were.
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
                // Playable 15 is the highest slot checked. Which_Playable 0, 16 or above leaves
                // the controls as the skin block or an earlier frame set them.
                if (Which_Playable == 15)
                {
                    // Example: owned, Current_Playable 15 and isFree false give Wearing_Label on
                    // and every purchase control off.
                    if (Game_Data_Save.GetComponent<GameData>().Playable_15_Owned == 1)
                    {
                        if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 15)
                        {
                            Wear_Button.SetActive(false);
                            Wearing_Label.SetActive(true);
                        }
                        else
                        {
                            Wear_Button.SetActive(true);
                            Wearing_Label.SetActive(false);
                        }

                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(false);
                            Buying_Parts[1].SetActive(false);
                            Buying_Parts[2].SetActive(false);
                            Buying_Parts[3].SetActive(false);
                            Buying_Parts[4].SetActive(false);
                            Free_Button.SetActive(false);
                        }
                        else
                        {
                            Free_Button.SetActive(false);
                        }
                    }
                    else
                    {
                        Wear_Button.SetActive(false);
                        Wearing_Label.SetActive(false);
                        if (isFree == false)
                        {
                            Buying_Parts[0].SetActive(true);
                            Buying_Parts[1].SetActive(true);
                            Buying_Parts[2].SetActive(true);
                            Buying_Parts[3].SetActive(true);
                            Buying_Parts[4].SetActive(true);
                        }
                        else
                        {
                            Free_Button.SetActive(true);
                        }
                    }
                }
            }
        }
        else
        {
            // GameObject.Find searches active objects by exact name and returns null when none
            // matches, so this retries on every frame until such an object exists and is active.
            // No control is updated on a frame where this runs, including the frame on which the
            // lookup succeeds.
            Game_Data_Save = GameObject.Find("Game_Data_Save");
        }
    }
}
