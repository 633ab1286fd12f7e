/*
 * Stores quest progress in PlayerPrefs under QUEST_PROGRESS_ plus the index: one call zeroes all
 * 38 entries, the other adds an amount to one.
 */
using UnityEngine;

public class QUESTS_MANAGER : MonoBehaviour
{
    // Quests 0..37; 35 to 37 count the money won.
    public static int pocet_questov = 38;

    public static void first_default_quests()
    {
        for (int i = 0; i < pocet_questov; i++)
        {
            PlayerPrefs.SetInt("QUEST_PROGRESS_" + i, 0);
        }
    }

    public static void tick_quest_index(int index, int amount)
    {
        PlayerPrefs.SetInt("QUEST_PROGRESS_" + index, PlayerPrefs.GetInt("QUEST_PROGRESS_" + index) + amount);
    }
}
