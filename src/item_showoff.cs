using UnityEngine;

/// <summary>
/// While enabled, the item pulses around its own scale; state advances by auto_increase_timer each frame.
/// </summary>
public class item_showoff : MonoBehaviour
{
    public float state;
    public float auto_increase_timer;

    private Vector3 vlastna_mierka;

    void Awake()
    {
        vlastna_mierka = transform.localScale;
    }

    void Update()
    {
        state += auto_increase_timer;
        transform.localScale = vlastna_mierka * (1 + 0.1f * Mathf.Sin(state * 0.2f));
    }

    public void reset()
    {
        state = 0;
        auto_increase_timer = 0;
        transform.localScale = vlastna_mierka;
    }
}
