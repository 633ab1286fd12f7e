using UnityEngine;
using System.Linq;

public class SOUND_MANAGER : MonoBehaviour
{
    public static bool zvuky_zapnute = true;
    public static bool hudba_zapnuta = true;

    // The item step sounds, the clips played by name and the multiplier clips, filled in the inspector.
    public UnityEngine.Object[] zvuky_postupne_itemy;
    public AudioClip[] zvuky;
    public AudioClip[] zvuky_nasobkov;

    /// <summary>
    /// While sounds are on, plays the clip of that name once.
    /// </summary>
    public static void play_sound(string name, float volume)
    {
        SOUND_MANAGER manager = FindObjectOfType<SOUND_MANAGER>();
        foreach (UnityEngine.Object clip in manager.zvuky_postupne_itemy.Concat(manager.zvuky))
        {
            if (clip.name == name) manager.zahraj((AudioClip)clip, volume);
        }
    }

    public static void play_random_multiplier_sound()
    {
        SOUND_MANAGER manager = FindObjectOfType<SOUND_MANAGER>();
        manager.zahraj(manager.zvuky_nasobkov[UnityEngine.Random.Range(0, manager.zvuky_nasobkov.Length)], 1f);
    }

    private void zahraj(AudioClip clip, float volume)
    {
        if (zvuky_zapnute)
        {
            GetComponent<AudioSource>().PlayOneShot(clip, volume);
        }
    }
}
