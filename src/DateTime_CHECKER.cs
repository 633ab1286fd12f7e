using UnityEngine;
using System;

/// <summary>
/// Ready once its period has passed since the time noted under its object's name, or when no time
/// was ever noted.
/// </summary>
public class DateTime_CHECKER : MonoBehaviour
{
    public bool ready_to_action;
    public double perioda_sekund;

    public void tick()
    {
        string zapisany_cas = PlayerPrefs.GetString(gameObject.name);
        ready_to_action = zapisany_cas == string.Empty ||
            (DateTime.UtcNow - DateTime.FromBinary(long.Parse(zapisany_cas))).TotalSeconds >= perioda_sekund;
    }

    public void zapis_cas()
    {
        PlayerPrefs.SetString(gameObject.name, DateTime.UtcNow.ToBinary().ToString());
    }
}
