using UnityEngine;

/// <summary>
/// Links to the scene's main scripts, shared scratch values and the frame counters.
/// </summary>
public class ALL : MonoBehaviour
{
    public static SLOTS SLOTS_LINK;
    public static Button BUTTON_LINK;
    public static FX_MANAGER FX_MANAGER_LINK;
    public static ZAPNI_VYPNI_BLUR ZAPNI_VYPNI_BLUR_LINK;

    public static int pom_int, pom_int2, pom_int3, pom_int4, pom_int6, pom_int7, pom_int11, pom_int12, pom_int16, pom_int17, pom_int19, pom_int20;
    public static float pom_float4;
    public static Color pom_color;
    public static GameObject pom_obj;
    public static string pom_string6;

    // Counted up once each FixedUpdate.
    public static float timer;
    // Frames per second over the last 10 s; the target frame rate until the first 10 s are measured.
    public static float fps_current_10sec;

    private int snimky_10sec;
    private float zaciatok_merania;
    private bool namerane;

    // Awake runs before any Start, so the links are set when the other scripts start.
    void Awake()
    {
        SLOTS_LINK = FindObjectOfType<SLOTS>();
        BUTTON_LINK = FindObjectOfType<Button>();
        FX_MANAGER_LINK = FindObjectOfType<FX_MANAGER>();
        ZAPNI_VYPNI_BLUR_LINK = FindObjectOfType<ZAPNI_VYPNI_BLUR>();
        zaciatok_merania = Time.realtimeSinceStartup;
    }

    public static Vector3 newVector3(float x, float y, float z)
    {
        return new Vector3(x, y, z);
    }

    void FixedUpdate()
    {
        timer++;
        if (namerane == false)
        {
            fps_current_10sec = Application.targetFrameRate;
        }
    }

    void Update()
    {
        if (Button.min_time_to_press_any_button_again > 0)
        {
            Button.min_time_to_press_any_button_again--;
        }

        snimky_10sec++;
        if (Time.realtimeSinceStartup - zaciatok_merania >= 10)
        {
            fps_current_10sec = snimky_10sec / (Time.realtimeSinceStartup - zaciatok_merania);
            snimky_10sec = 0;
            zaciatok_merania = Time.realtimeSinceStartup;
            namerane = true;
        }
    }
}
