// Stand-in for the game's Unity scene and prefabs, which are engine data and are not written as
// scene files: it creates the objects that the scripts look up by name or tag, with the components
// they get from them, fills the inspector fields with blank placeholder sprites and clips, and hands
// the scene to the engine stand-in. No game logic is here.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class SCENE
{
    /// <summary>Builds the scene anew and starts it: Awake, then Start, as Unity loads a scene.</summary>
    public static void Load()
    {
        Engine.Reset();
        Add("ALL").AddComponent<ALL>();
        SLOTS slots = Add("SLOTS").AddComponent<SLOTS>();
        GameObject zvuk = Add("SOUND_MANAGER");
        zvuk.AddComponent<AudioSource>();
        SOUND_MANAGER sound_manager = zvuk.AddComponent<SOUND_MANAGER>();
        Add("FX_MANAGER").AddComponent<FX_MANAGER>();
        Add("ZAPNI_VYPNI_BLUR").AddComponent<ZAPNI_VYPNI_BLUR>();
        Add("GAv4").AddComponent<GoogleAnalyticsV4>();
        Add("STATISTIKA").AddComponent<STATISTIKA>().enabled = false;

        foreach (string name in new[] { "purchase_screen", "exit_okno", "paytable_screen", "options_screen", "bonus_screen",
            "quests_screen", "SALE_200", "SALE_300", "SALE_400", "SALE_1000", "ACTION_500", "ACTION_HYPER_SPINS",
            "ACTION_XP_BOOST", "ACTION_2X_LUCK", "ACTION_2X_WINS", "ACTION_EXTRA_WOF_SPIN", "ACTION_EXTRA_CHEST",
            "ACTION_FREE_SPINS", "ACTION_LEVELUP", "ACTION_UNLOCK_NEW_WORLD", "ACTION_UNLOCK_MINIGAME", "minigame_risk",
            "ACTION_SECOND_DAY_RETURN", "chest_info_popup", "lines_info_bocne", "daily_bonus_window" })
        {
            Add(name).AddComponent<scale_by_state>().list_of_scales = new List<Vector3> { new Vector3(0, 0, 1), new Vector3(1, 1, 1) };
        }
        Add("ACTION_SECOND_DAY_RETURN_1ST").AddComponent<SpriteRenderer>();
        Checker("daily_bonus_window", 24 * 3600);
        Checker("level_up", 24 * 3600);
        Checker("hourly_bonus", 3600);

        foreach (string name in new[] { "txt_level", "txt_money", "txt_total_bet" }) Add(name).AddComponent<TextMesh>();
        Add("level_bar").transform.localScale = new Vector3(0, 1, 1);
        foreach (string name in new[] { "action_visual_2X_WINS", "action_visual_2X_LUCK", "action_visual_FREE_SPINS" })
        {
            GameObject visual = Add(name);
            visual.AddComponent<goTo2>();
            visual.AddComponent<TextMesh>();
        }
        GameObject pozadie = Add("pozadie");
        pozadie.AddComponent<SpriteRenderer>();
        pozadie.AddComponent<SR_OPTIMIZATOR>();

        GameObject title = Add("tittle_screen");
        title.AddComponent<BoxCollider>();
        title.AddComponent<Button>();
        GameObject game_screen = Add("game_screen");
        foreach (string name in new[] { "button_spin", "button_free_spins", "button_forced_bonus_adv", "RB_buy", "RB_sell" })
            Add(name, game_screen).AddComponent<Button>();

        GameObject machine = Add("SLOT_MACHINE");
        for (int i = 1; i <= 7; i++) Add("slot_line_" + i, machine);

        GameObject item = Add("item");
        item.tag = "item";
        item.AddComponent<SpriteRenderer>();
        Add("pred", item).AddComponent<SpriteRenderer>().enabled = false;
        Add("za", item).AddComponent<SpriteRenderer>().enabled = false;
        item.AddComponent<item_showoff>().enabled = false;
        slots.item_prefab = Engine.Prefab(item);
        GameObject mark = Add("mark");
        mark.tag = "mark";
        mark.AddComponent<SpriteRenderer>();
        slots.mark_prefab = Engine.Prefab(mark);

        slots.item_sprites = Enumerable.Range(0, 10).Select(i => new Sprite { name = "symbol_" + i }).ToArray();
        foreach (var field in typeof(SLOTS).GetFields().Where(f => f.Name.StartsWith("symbol_front_")))
            field.SetValue(slots, new Sprite { name = field.Name });

        sound_manager.zvuky = Clips("win3", "win5");
        sound_manager.zvuky_postupne_itemy = Clips("item_step_1", "item_step_2", "item_step_3");
        sound_manager.zvuky_nasobkov = Clips("multiplier_1", "multiplier_2");

        Engine.Load();
    }

    private static GameObject Add(string name, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent?.transform;
        return go;
    }

    private static void Checker(string name, double perioda_sekund)
    {
        (GameObject.Find(name) ?? Add(name)).AddComponent<DateTime_CHECKER>().perioda_sekund = perioda_sekund;
    }

    private static AudioClip[] Clips(params string[] names) => names.Select(n => new AudioClip { name = n }).ToArray();
}
