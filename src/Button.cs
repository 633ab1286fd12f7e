/*
 * Dispatches presses on scene objects by the pressed object's name: tittle_screen switches off its
 * own collider and enables every Button under game_screen, and button_spin charges the bet and
 * starts a spin. Static helpers toggle Buttons by name or by subtree, load the sound options from
 * PlayerPrefs and open the bonus screen.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A pressable button of the scene. A switched-off button takes no press, and no press is taken
/// while min_time_to_press_any_button_again is above 0.
/// </summary>
public class Button : MonoBehaviour
{
    public static List<Sprite> level_setup_symboly;

    // Counted down once a frame by ALL.
    public static int min_time_to_press_any_button_again;

    public static void setAllButtonsInMainHangarActive(string name, bool active)
    {
        foreach (Button button in FindObjectsOfType<Button>())
        {
            // Every Button on an object of that name changes, not just the first one found.
            if (button.gameObject.name == name) button.enabled = active;
        }
    }

    public static void setAllButtonsInMainHangarActive(GameObject parent, bool active)
    {
        // The parent's own Button is included along with those of its descendants.
        foreach (Button button in parent.GetComponentsInChildren<Button>())
        {
            button.enabled = active;
        }
    }

    public static void refresh_options()
    {
        // Only a stored 1 means on; a missing key reads 0, so it counts as off.
        SOUND_MANAGER.zvuky_zapnute = PlayerPrefs.GetInt("sounds") == 1;
        SOUND_MANAGER.hudba_zapnuta = PlayerPrefs.GetInt("music") == 1;
    }

    public static void open_bonus_screen()
    {
        // Moves the screen to x and y 0 but keeps its z; the name is looked up three times and
        // must exist, or the access throws a NullReferenceException.
        GameObject.Find("bonus_screen").transform.position = new Vector3(0, 0, GameObject.Find("bonus_screen").transform.position.z);
        GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state = 1;
    }

    public void wins2x_popup_text()
    {
        GameObject.Find("action_visual_2X_WINS").GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("2X WINS COUNTER");
    }

    public void luck2x_popup_text()
    {
        GameObject.Find("action_visual_2X_LUCK").GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("2X LUCK COUNTER");
    }

    void OnMouseDown()
    {
        if (enabled == false || min_time_to_press_any_button_again > 0)
        {
            return;
        }

        if (gameObject.name == "tittle_screen")
        {
            // Without its collider the title object takes no more mouse presses.
            GetComponent<BoxCollider>().enabled = false;
            setAllButtonsInMainHangarActive(GameObject.Find("game_screen"), true);
        }
        else if (gameObject.name == "button_spin")
        {
            // The saved bet is a tier number turned into coins, e.g. tier 1 gives 10, and
            // ALL.pom_int holds that amount for the check and the charge below.
            ALL.pom_int = SLOTS.get_bet_value_by_number(PlayerPrefs.GetInt("bet"));
            if (ALL.SLOTS_LINK.JE_KLUD() && PlayerPrefs.GetInt("money") >= ALL.pom_int)
            {
                // The bet is charged before the spin starts, e.g. 4000 coins at tier 1 become
                // 3990.
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - ALL.pom_int);
                ALL.SLOTS_LINK.refresh_money();
                PlayerPrefs.SetInt("spin_counter", PlayerPrefs.GetInt("spin_counter") + 1);
                PlayerPrefs.SetInt("game_enter_spins", PlayerPrefs.GetInt("game_enter_spins") + 1);
                SLOTS.extra_luck3++;
                ALL.SLOTS_LINK.refresh_experience();
                SPIN_STRATEGY_OLD.DEFAULT_WORLDS_start_spinning_proces2();
            }
        }
    }
}
