/*
 * Lays out the slot reels for a world. REELS_ENABLED_by_world maps the world index to a reel count
 * and mode flags, and REELS_ENABLED moves scene objects slot_line_1 onward to that count's x
 * positions and parks the unused ones far to the right. current_reels_used, set there, selects the
 * position set that get_x_from_column reads, so the layout must be applied before columns are
 * looked up. Row heights do not depend on the reel count.
 */
using UnityEngine;

public class SPIN_STRATEGY_REELS : MonoBehaviour {

    /// <summary>
    /// Mode flags set by REELS_ENABLED_by_world: 6- and 7-reel worlds get collector, all others
    /// mixage, and classic stays false on every path there.
    /// </summary>
    public static bool collector_mod_hry;
    public static bool classic_mod_hry;
    public static bool mixage_mod_hry;

    /// <summary>
    /// Local x of each reel, grouped by reel count and numbered from the left; the 3-reel set
    /// equals columns 2–4 of the 5-reel set.
    /// </summary>
    private static float pos_reel_3_1 = 0.05f;
    private static float pos_reel_3_2 = 1.5f;
    private static float pos_reel_3_3 = 2.97f;
    private static float pos_reel_4_1 = -0.68f;
    private static float pos_reel_4_2 = 0.78f;
    private static float pos_reel_4_3 = 2.28f;
    private static float pos_reel_4_4 = 3.75f;
    private static float pos_reel_5_1 = -1.4f;
    private static float pos_reel_5_2 = 0.05f;
    private static float pos_reel_5_3 = 1.5f;
    private static float pos_reel_5_4 = 2.97f;
    private static float pos_reel_5_5 = 4.41f;
    private static float pos_reel_6_1 = -2.13f;
    private static float pos_reel_6_2 = -0.68f;
    private static float pos_reel_6_3 = 0.77f;
    private static float pos_reel_6_4 = 2.24f;
    private static float pos_reel_6_5 = 3.6799998f;
    private static float pos_reel_6_6 = 5.17f;
    /// <summary>
    /// The 7-reel columns sit about 1.23 apart, closer than the roughly 1.45 spacing of the 6-reel
    /// set.
    /// </summary>
    private static float pos_reel_7_1 = -2.13f;
    private static float pos_reel_7_2 = -0.90000004f;
    private static float pos_reel_7_3 = 0.32f;
    private static float pos_reel_7_4 = 1.55f;
    private static float pos_reel_7_5 = 2.7799997f;
    private static float pos_reel_7_6 = 4.02f;
    private static float pos_reel_7_7 = 5.2200003f;

    /// <summary>
    /// Local y of rows 1–3 from top to bottom, 2.25 apart.
    /// </summary>
    private static float pos_row_1 = 2.636017f;
    private static float pos_row_2 = 0.386015f;
    private static float pos_row_3 = -1.863986f;

    /// <summary>
    /// Reel count of the current layout; REELS_ENABLED sets it, and it starts at 7 until a layout
    /// is applied.
    /// </summary>
    public static int current_reels_used = 7;

    /// <summary>
    /// Maps rows 1–3 to their y (2 gives 0.386015); any other value gives 0.
    /// </summary>
    public static float get_y_from_row(int i) {
        if (i == 1) return pos_row_1;
        if (i == 2) return pos_row_2;
        if (i == 3) return pos_row_3;
        return 0;
    }

    /// <summary>
    /// Maps a 1-based column to its x in the set for current_reels_used (5 reels, column 3 gives
    /// 1.5). A column beyond the count, or a count outside 3–7, gives 0.
    /// </summary>
    public static float get_x_from_column(int i) {
        if (current_reels_used == 3) {
            if (i == 1) return pos_reel_3_1;
            if (i == 2) return pos_reel_3_2;
            if (i == 3) return pos_reel_3_3;
        }
        else if (current_reels_used == 4) {
            if (i == 1) return pos_reel_4_1;
            if (i == 2) return pos_reel_4_2;
            if (i == 3) return pos_reel_4_3;
            if (i == 4) return pos_reel_4_4;
        }
        else if (current_reels_used == 5) {
            if (i == 1) return pos_reel_5_1;
            if (i == 2) return pos_reel_5_2;
            if (i == 3) return pos_reel_5_3;
            if (i == 4) return pos_reel_5_4;
            if (i == 5) return pos_reel_5_5;
        }
        else if (current_reels_used == 6) {
            if (i == 1) return pos_reel_6_1;
            if (i == 2) return pos_reel_6_2;
            if (i == 3) return pos_reel_6_3;
            if (i == 4) return pos_reel_6_4;
            if (i == 5) return pos_reel_6_5;
            if (i == 6) return pos_reel_6_6;
        }
        else if (current_reels_used == 7) {
            if (i == 1) return pos_reel_7_1;
            if (i == 2) return pos_reel_7_2;
            if (i == 3) return pos_reel_7_3;
            if (i == 4) return pos_reel_7_4;
            if (i == 5) return pos_reel_7_5;
            if (i == 6) return pos_reel_7_6;
            if (i == 7) return pos_reel_7_7;
        }
        return 0;
    }

    /// <summary>
    /// Resets all three flags and turns mixage on, then lets the switch pick the reel count; the 6-
    /// and 7-reel cases swap mixage for collector. Any index not listed gets 5 reels: world 27
    /// gives 4 reels with mixage, and world 30 gives 6 reels with collector.
    /// </summary>
    public static void REELS_ENABLED_by_world(int world_index) {
        collector_mod_hry = false;
        classic_mod_hry = false;
        mixage_mod_hry = false;

        // mixage na 100%
        mixage_mod_hry = true;

        switch (world_index) {          
            case 46:
            case 47:
            case 48:
            case 49:
            case 50:
            case 51:
            case 52:
            case 53:
            case 54:
            case 55:
            case 56:
            case 62:
            case 66:
            case 67:
            case 26:
            case 31:
            case 34:
            // 3-reels
            REELS_ENABLED(3);
            break;
            
            case 65:
            case 27:
            // 4-reels
            REELS_ENABLED(4);
            break;

            case 59:
            case 64:
            case 30:
            // 6-reels
            collector_mod_hry = true;
            mixage_mod_hry = false;
            REELS_ENABLED(6);
            break;
          
            case 44:
            case 45:
            case 60:
            case 33:
            // 7-reels
            collector_mod_hry = true;
            mixage_mod_hry = false;

            REELS_ENABLED(7);
            break;
          
            default:      
            // 5-reels
            REELS_ENABLED(5);
            break;
        }

        // Logs the chosen layout and flags to the Unity console.
        print("///////////WORLD TYPE RESULT:////////////");
        print("world_index       = " + world_index);
        print("REELS             = " + current_reels_used);
        print("classic_mod_hry   = " + classic_mod_hry);
        print("mixage_mod_hry    = " + mixage_mod_hry);
        print("collector_mod_hry = " + collector_mod_hry);
        print("///////////////////////////////////////");
    }


    /// <summary>
    /// Stores the count first so later position lookups match the new layout, then moves
    /// slot_line_1 through slot_line_N to that count's x, keeping each object's y and setting z to
    /// 0. Each named object must exist, since GameObject.Find returns null otherwise. A count
    /// outside 3–7 moves nothing here but still hides reels 4–7.
    /// </summary>
    public static void REELS_ENABLED(int _reels) {
        current_reels_used = _reels;

        if (_reels == 3) {
            GameObject.Find("slot_line_1").transform.localPosition = ALL.newVector3(pos_reel_3_1, GameObject.Find("slot_line_1").transform.localPosition.y, 0);
            GameObject.Find("slot_line_2").transform.localPosition = ALL.newVector3(pos_reel_3_2, GameObject.Find("slot_line_2").transform.localPosition.y, 0);
            GameObject.Find("slot_line_3").transform.localPosition = ALL.newVector3(pos_reel_3_3, GameObject.Find("slot_line_3").transform.localPosition.y, 0);
        }
        if (_reels == 4) {
            // -0.68 0.78 2.28 3.75 
            GameObject.Find("slot_line_1").transform.localPosition = ALL.newVector3(pos_reel_4_1, GameObject.Find("slot_line_1").transform.localPosition.y, 0);
            GameObject.Find("slot_line_2").transform.localPosition = ALL.newVector3(pos_reel_4_2, GameObject.Find("slot_line_2").transform.localPosition.y, 0);
            GameObject.Find("slot_line_3").transform.localPosition = ALL.newVector3(pos_reel_4_3, GameObject.Find("slot_line_3").transform.localPosition.y, 0);
            GameObject.Find("slot_line_4").transform.localPosition = ALL.newVector3(pos_reel_4_4, GameObject.Find("slot_line_4").transform.localPosition.y, 0);
        }
        if (_reels == 5) {
            GameObject.Find("slot_line_1").transform.localPosition = ALL.newVector3(pos_reel_5_1, GameObject.Find("slot_line_1").transform.localPosition.y, 0);
            GameObject.Find("slot_line_2").transform.localPosition = ALL.newVector3(pos_reel_5_2, GameObject.Find("slot_line_2").transform.localPosition.y, 0);
            GameObject.Find("slot_line_3").transform.localPosition = ALL.newVector3(pos_reel_5_3, GameObject.Find("slot_line_3").transform.localPosition.y, 0);
            GameObject.Find("slot_line_4").transform.localPosition = ALL.newVector3(pos_reel_5_4, GameObject.Find("slot_line_4").transform.localPosition.y, 0);
            GameObject.Find("slot_line_5").transform.localPosition = ALL.newVector3(pos_reel_5_5, GameObject.Find("slot_line_5").transform.localPosition.y, 0);
        }
        if (_reels == 6) {
            GameObject.Find("slot_line_1").transform.localPosition = ALL.newVector3(pos_reel_6_1, GameObject.Find("slot_line_1").transform.localPosition.y, 0);
            GameObject.Find("slot_line_2").transform.localPosition = ALL.newVector3(pos_reel_6_2, GameObject.Find("slot_line_2").transform.localPosition.y, 0);
            GameObject.Find("slot_line_3").transform.localPosition = ALL.newVector3(pos_reel_6_3, GameObject.Find("slot_line_3").transform.localPosition.y, 0);
            GameObject.Find("slot_line_4").transform.localPosition = ALL.newVector3(pos_reel_6_4, GameObject.Find("slot_line_4").transform.localPosition.y, 0);
            GameObject.Find("slot_line_5").transform.localPosition = ALL.newVector3(pos_reel_6_5, GameObject.Find("slot_line_5").transform.localPosition.y, 0);
            GameObject.Find("slot_line_6").transform.localPosition = ALL.newVector3(pos_reel_6_6, GameObject.Find("slot_line_6").transform.localPosition.y, 0);
        }
        if (_reels == 7) {
            GameObject.Find("slot_line_1").transform.localPosition = ALL.newVector3(pos_reel_7_1, GameObject.Find("slot_line_1").transform.localPosition.y, 0);
            GameObject.Find("slot_line_2").transform.localPosition = ALL.newVector3(pos_reel_7_2, GameObject.Find("slot_line_2").transform.localPosition.y, 0);
            GameObject.Find("slot_line_3").transform.localPosition = ALL.newVector3(pos_reel_7_3, GameObject.Find("slot_line_3").transform.localPosition.y, 0);
            GameObject.Find("slot_line_4").transform.localPosition = ALL.newVector3(pos_reel_7_4, GameObject.Find("slot_line_4").transform.localPosition.y, 0);
            GameObject.Find("slot_line_5").transform.localPosition = ALL.newVector3(pos_reel_7_5, GameObject.Find("slot_line_5").transform.localPosition.y, 0);
            GameObject.Find("slot_line_6").transform.localPosition = ALL.newVector3(pos_reel_7_6, GameObject.Find("slot_line_6").transform.localPosition.y, 0);
            GameObject.Find("slot_line_7").transform.localPosition = ALL.newVector3(pos_reel_7_7, GameObject.Find("slot_line_7").transform.localPosition.y, 0);
        }

        // Runs after placement for every count, so reels left from a wider layout are moved away.
        hide_rest_from(_reels);
    }

    /// <summary>
    /// Moves each slot_line from _rest_reels + 1 up to 7 to x 15–18, one x per object; 5 reels
    /// parks slot_line_6 at 17 and slot_line_7 at 18. slot_line_1–3 are never moved here.
    /// </summary>
    private static void hide_rest_from(int _rest_reels) {
        if (_rest_reels < 4)
            GameObject.Find("slot_line_4").transform.localPosition = ALL.newVector3(15, GameObject.Find("slot_line_4").transform.localPosition.y, 0);
        if (_rest_reels < 5)
            GameObject.Find("slot_line_5").transform.localPosition = ALL.newVector3(16, GameObject.Find("slot_line_5").transform.localPosition.y, 0);
        if (_rest_reels < 6)
            GameObject.Find("slot_line_6").transform.localPosition = ALL.newVector3(17, GameObject.Find("slot_line_6").transform.localPosition.y, 0);
        if (_rest_reels < 7)
            GameObject.Find("slot_line_7").transform.localPosition = ALL.newVector3(18, GameObject.Find("slot_line_7").transform.localPosition.y, 0);

    }
}
