using UnityEngine;

public class DAILY_BONUS_SCRIPT : MonoBehaviour
{
    /// <summary>
    /// Opens the daily bonus window and notes the time, so it opens once a period.
    /// </summary>
    public static void open_daily_window()
    {
        GameObject.Find("daily_bonus_window").GetComponent<scale_by_state>().state = 1;
        GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().zapis_cas();
    }
}
