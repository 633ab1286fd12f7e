/*
 * Runs one slot machine screen. Start seeds PlayerPrefs for a first launch, moves the popup
 * screens off to x = -1000, pools 60 item objects and lays 21 of them on seven reels, then
 * schedules Start2 and Start4 with Invoke. FixedUpdate calls tick on every step. Once
 * spinning_in_progress is true and no reel moves, tick spins the reels down to the symbols in sem.
 * If resolve_rewards is set, it then pays the wins in next_winnings one item every 10 ticks and
 * hands over to cycle_last_generic_winlines. JE_KLUD is the idle test that gates the ads, the
 * opening offer and the win-line cycle.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

#pragma warning disable 0219,0414

public partial class SLOTS : MonoBehaviour
{
    // Inspector fields, filled by the scene.
    public GameObject item_prefab;
    /// <summary>
    /// Copies are placed on each item of the win line being shown, tinted line_color and parented
    /// to SLOT_MACHINE.
    /// </summary>
    public GameObject mark_prefab;
    /// <summary>
    /// Symbol table: the values in sem index into it, and Start copies its first ten entries into
    /// Button.level_setup_symboly, so it needs at least ten sprites.
    /// </summary>
    public Sprite[] item_sprites;
    public Sprite symbol_front_2x, symbol_front_3x, symbol_front_4x, symbol_front_5x, symbol_front_150p, symbol_front_250p,
        symbol_front_bombed, symbol_front_frames_bronze, symbol_front_frames_silver, symbol_front_frames_gold, symbol_front_frozen,
        symbol_front_jantar, symbol_front_line_1, symbol_front_line_2, symbol_front_line_A, symbol_front_line_B, symbol_front_line_C,
        symbol_front_magic, symbol_front_pinky;

    /// <summary>
    /// Set by initAdmob; every ad method here dereferences it, so initAdmob has to run before any
    /// of them.
    /// </summary>
    public static admob.Admob ad;
    /// <summary>
    /// Scales the money thresholds in calculate_current_bet_maximum; with drop = 2 the step to bet
    /// 9 needs 12000 instead of 6000.
    /// </summary>
    public static float drop = 1;
    public static float WIN_MULTIPLIER = 1;
    /// <summary>
    /// Start sets this to 15 on every launch, not only for new players.
    /// </summary>
    public static int CHEAT_SPINS;
    public static bool CHEAT_LUCK;
    /// <summary>
    /// Start scales both reroll chances by the A/B group: NIZSIA gives (int)(50 * 1.08f) = 54 and
    /// VYSSIA gives (int)(50 * 0.92f) = 46.
    /// </summary>
    public static int SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE = 50;
    public static int SANCA_ZE_MOD_ML_EXTRA_SA_REROLLNE = 50;
    public static float adv_loading_symbol_timer;

    // The spin: its grid (sem[column][row], row 0 at the bottom), its wins and the luck carried over.
    public static List<List<int>> sem;
    public static List<List<int>> sem_luck_bended;
    public static int best_result_so_far;
    public static float vyherny_pomer;
    /// <summary>
    /// One entry per win of the spin: tick makes one saved line per entry and stops paying out when
    /// win_index reaches its Count.
    /// </summary>
    public static List<int> next_winnings;
    public static List<int> next_winnings_money;
    /// <summary>
    /// Per win, the items it covers; the Count of a win's list sets how many payout steps (10 ticks
    /// apart) that win takes.
    /// </summary>
    public static List<List<int>> next_winnings_items_list;
    public static List<List<int>> next_winnings_items_list_rows;
    public static List<int> last_fsem_sequence;
    public static List<int> last_fsem_sequence2;
    public static int extra_luck2;
    // Spins since the last win.
    public static int extra_luck3;

    /// <summary>
    /// True from the start of a spin until the last reel stops; while it is true and no reel moves,
    /// tick starts the reels.
    /// </summary>
    public static bool spinning_in_progress;
    /// <summary>
    /// Read once, on the tick the last reel stops, and cleared there, so one spin resolves its wins
    /// only once.
    /// </summary>
    public static bool resolve_rewards;
    /// <summary>
    /// True while tick is paying wins out item by item; JE_KLUD is false meanwhile.
    /// </summary>
    public static bool rewarding_in_progress;
    /// <summary>
    /// tick fills this with one empty list per win; cycle_last_generic_winlines shows one list at a
    /// time, in order.
    /// </summary>
    public static List<List<GameObject>> saved_last_generic_lines;
    /// <summary>
    /// Items whose item_showoff is switched off and reset when the next spin starts; the list is
    /// then emptied.
    /// </summary>
    public static List<GameObject> item_showoff_list;

    /// <summary>
    /// The 21 reel items, at index column * 3 + row with row 0 at the bottom, the same layout as
    /// sem.
    /// </summary>
    public List<GameObject> all_middle_item_objects;
    public List<GameObject> levelup_progress_items;
    public List<GameObject> item_pooling;
    public List<GameObject> line_objects;
    public List<GameObject> last_item_objects = new List<GameObject>();
    /// <summary>
    /// Snapshot of every object tagged item, taken in Start; each one needs children named pred and
    /// za.
    /// </summary>
    public GameObject[] vsetky_itemove_objekty_na_scene;
    public GameObject pom_obj;

    /// <summary>
    /// One moving flag per reel, seven in all.
    /// </summary>
    public List<bool> line_moving;
    /// <summary>
    /// How far each reel still has to go; negative while it moves, 0 when it rests.
    /// </summary>
    public List<float> line_distances;
    /// <summary>
    /// Starting offsets: later reels start farther off and stop later. At speed 1 the first reel
    /// stops after 16 ticks (-15.3 to 0), the second after 25, the third after 34, the fourth after
    /// 43, and reels five to seven after 52.
    /// </summary>
    public List<float> line_distances2;
    // How far a moving reel advances in one tick; fast mode doubles it.
    public float rychlost_valcov = 1;

    public int win_index;
    /// <summary>
    /// While it is 0 on a payout tick, DE_fx_delayed_counter is reloaded from the current win's
    /// item count.
    /// </summary>
    public int win_fx_microdelay_index;
    /// <summary>
    /// Items left to pay in the current win; the win ends when it reaches 0.
    /// </summary>
    public int DE_fx_delayed_counter;
    /// <summary>
    /// Which saved win line cycle_last_generic_winlines shows next; it wraps back to 0 after the
    /// last.
    /// </summary>
    public int saved_lines_index2;
    /// <summary>
    /// Reset to 0 when the payout of a new spin begins.
    /// </summary>
    public int post_refresh_total_win_hodnota;
    public int post_refresh_total_win_timer;
    public bool double_win_triggered;
    public bool megawin_money_pred_award;
    public bool ZARAZKOVANIE;
    public Color line_color;
    /// <summary>
    /// White with alpha 0, so anything given this color is invisible.
    /// </summary>
    public Color COLOR_EMPTY;
    // The player's progress (0..1) into the current level.
    public float experience_progress;
    /// <summary>
    /// Counts ticks between payout steps; a step fires when it reaches 10.
    /// </summary>
    private int fx_delayed_timer;

    /// <summary>
    /// Set the first time second_opening_offer finds the game idle, after which that check never
    /// runs again.
    /// </summary>
    public bool STARTED_APPLICATION;
    /// <summary>
    /// When true, Start schedules Start4 after 0.1 s instead of 2.5 s and clears it.
    /// </summary>
    public bool SPUSTENIA_APLIKACIE_FAST_CHECK;
    public string RATE_GAME_URL;
    /// <summary>
    /// Start sets this to 80 * 30 = 2400, and the next one to 60 * 30 = 1800.
    /// </summary>
    public int ACTION_klud_timer;
    public int SALE_klud_timer;
    /// <summary>
    /// Rolled once per new player in 0..9 and reloaded from PlayerPrefs on every Start.
    /// </summary>
    public int LINIOVE_BONUSY_modulo_poradia;
    public float session_start_time;
    public float necinnost_hraca_timer;
    public float speedup_reklamy_timer;
    /// <summary>
    /// Game time of the next interstitial; tick moves it 60 to 119 s ahead each time one is shown.
    /// </summary>
    public float adtime;
    /// <summary>
    /// Start sets this to TIME_BETWEEN_FREE_SPIN_ADS seconds ahead.
    /// </summary>
    public float adtime_voluntary;
    public float TIME_BETWEEN_FREE_SPIN_ADS = 180;
    public GoogleAnalyticsV4 _GOOGLE_ANALYTICS;

    // Use this for initialization
    void Start()
    {
        CHEAT_SPINS = 15;

        all_middle_item_objects = new List<GameObject>();
        levelup_progress_items = new List<GameObject>();
        saved_last_generic_lines = new List<List<GameObject>>();
        session_start_time = Time.realtimeSinceStartup;

        // When the flag is 0, both sequences are wiped. When it is set, they survive this one
        // launch and the flag is cleared, so the next launch wipes them again.
        if (PlayerPrefs.GetInt("IGNORE_NEXT_START_PLAY_SEQUENCE_RESET") == 0)
        {
            PlayerPrefs.SetString("PLAY_SEQUENCE", string.Empty);
            PlayerPrefs.SetString("BUTTONS_SEQUENCE", string.Empty);
        }
        else
        {
            PlayerPrefs.SetInt("IGNORE_NEXT_START_PLAY_SEQUENCE_RESET", 0);
        }

        // The counter starts from 0 on every launch.
        PlayerPrefs.SetInt("game_enter_spins", 0);

        RATE_GAME_URL = "https://play.google.com/store/apps/details?id=" + Application.identifier;

        ACTION_klud_timer = (80 * 30);
        SALE_klud_timer = (60 * 30);

        // White with alpha 0, which is fully transparent.
        COLOR_EMPTY = new Color32(255, 255, 255, 255);
        COLOR_EMPTY.a = 0.0f;

        // Seven reels, all at rest.
        line_moving = new List<bool>();
        line_moving.Add(false);
        line_moving.Add(false);
        line_moving.Add(false);
        line_moving.Add(false);
        line_moving.Add(false);
        line_moving.Add(false);
        line_moving.Add(false);

        UnityEngine.Application.targetFrameRate = 60;
        spinning_in_progress = false;
        rewarding_in_progress = false;

        item_pooling = new List<GameObject>();

        // 60 pooled items; prve_umiestnenie_itemov takes the first 21 for the reels.
        for (int i = 0; i < 60; i++)
        {
            item_pooling.Add(Instantiate(item_prefab));
        }

        line_distances = new List<float>();

        for (int i = 0; i < 7; i++)
        {
            line_distances.Add(0);
        }
        // Per-reel start offsets, copied into line_distances when a spin starts.
        line_distances2 = new List<float>();
        line_distances2.Add(-15.3f);
        line_distances2.Add(-24.3f);
        line_distances2.Add(-33.3f);
        line_distances2.Add(-42.3f);
        line_distances2.Add(-51.3f);
        line_distances2.Add(-51.3f);
        line_distances2.Add(-51.3f);

        // Floor of 10000. The shrink further down only applies above 30000, so the value stays at
        // least 10000 after Start.
        if (PlayerPrefs.GetInt("WIN_PROGRESS_PREVENCIA") < 10000)
        {
            PlayerPrefs.SetInt("WIN_PROGRESS_PREVENCIA", 10000);
        }

        // Rolls 0..99 into five bands of 20 on every launch, so a player's group can change
        // between runs. Three groups keep the defaults, NIZSIA raises both reroll chances by 8%
        // and VYSSIA lowers them by 8%.
        int ab_testing_roll = UnityEngine.Random.Range(0, 100);
        if (ab_testing_roll < 20)
        {
            PlayerPrefs.SetString("ALFA AB_TESTING", "BEZZMENY A");
        }
        else
        if (ab_testing_roll < 40)
        {
            PlayerPrefs.SetString("ALFA AB_TESTING", "BEZZMENY B");
        }
        else
        if (ab_testing_roll < 60)
        {
            PlayerPrefs.SetString("ALFA AB_TESTING", "BEZZMENY C");
        }
        else
        if (ab_testing_roll < 80)
        {
            PlayerPrefs.SetString("ALFA AB_TESTING", "NIZSIA");

            SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE = (int)(SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE * 1.08f);
            SANCA_ZE_MOD_ML_EXTRA_SA_REROLLNE = (int)(SANCA_ZE_MOD_ML_EXTRA_SA_REROLLNE * 1.08f);
        }
        else
        if (ab_testing_roll < 100)
        {
            PlayerPrefs.SetString("ALFA AB_TESTING", "VYSSIA");

            SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE = (int)(SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE * 0.92f);
            SANCA_ZE_MOD_ML_EXTRA_SA_REROLLNE = (int)(SANCA_ZE_MOD_ML_EXTRA_SA_REROLLNE * 0.92f);
        }

        // First launch only: NEW_PLAYER stays 1 afterwards, so the starting money, jackpot,
        // settings and level table are written once.
        if (PlayerPrefs.GetInt("NEW_PLAYER") == 0)
        {
            PlayerPrefs.SetInt("vibration", 1);
            PlayerPrefs.SetInt("NEW_PLAYER", 1);

            // Besides storing 20, set_lines restarts the 3.25 s timer that closes
            // lines_info_bocne.
            set_lines(20);
            // Stores bet index 1 (value 10) and redraws txt_total_bet, so that object must already
            // be in the scene.
            set_bet(1);
            PlayerPrefs.SetInt("money", 4000);
            PlayerPrefs.SetInt("jackpot", 1500000);

            PlayerPrefs.SetInt("world", 0);

            PlayerPrefs.SetInt("current daily bonus", 1);
            PlayerPrefs.SetInt("LINIOVE_BONUSY_modulo_poradia", UnityEngine.Random.Range(0, 10));
            PlayerPrefs.SetInt("ANY_WHEEL_SPINS", 1);


            PlayerPrefs.SetInt("bet", 1);
            PlayerPrefs.SetInt("sounds", 1);
            PlayerPrefs.SetInt("music", 1);

            for (int i = 1; i <= 7; i++)
            {
                PlayerPrefs.SetInt("daily bonus " + i, 0);
            }

            QUESTS_MANAGER.first_default_quests();

            PlayerPrefs.SetInt("level", 0);
            PlayerPrefs.SetInt("spin_counter", 0);
            // Level thresholds are cumulative spin counts. Level 0 needs 100, and each next level
            // adds min(100 + 50i, 500): level 1 needs 250, level 2 needs 450, level 3 needs 700,
            // and from level 8 each step adds 500. Keys run from 0 to 599.
            PlayerPrefs.SetInt("levelup_req_spins_" + 0, 100);

            for (int i = 1; i < 600; i++)
            {
                PlayerPrefs.SetInt("levelup_req_spins_" + i, PlayerPrefs.GetInt("levelup_req_spins_" + (i - 1)) + Mathf.Min((100 + i * 50), 500));
            }

            PlayerPrefs.SetInt("CURRENT_EXP_FRAGMENT_GRAPHIC", UnityEngine.Random.Range(0, 4));
            PlayerPrefs.SetInt("CURRENT_MONEY_FRAGMENT_GRAPHIC", UnityEngine.Random.Range(0, 4));

            CHEAT_SPINS = 15;
        }

        LINIOVE_BONUSY_modulo_poradia = PlayerPrefs.GetInt("LINIOVE_BONUSY_modulo_poradia");

        // Above 30000 the value drops to 80%: 40000 becomes 32000.
        if (PlayerPrefs.GetInt("WIN_PROGRESS_PREVENCIA") > 30000)
        {
            PlayerPrefs.SetInt("WIN_PROGRESS_PREVENCIA", (int)(PlayerPrefs.GetInt("WIN_PROGRESS_PREVENCIA") * 0.8f));
        }

        PlayerPrefs.SetInt("low_money_prevention_ticks", 50);

        // Each popup gets its state-0 scale from scale_by_state and is moved to x = -1000, off
        // screen, keeping its z; every named object must exist or GameObject.Find returns null.
        GameObject.Find("purchase_screen").transform.localScale = GameObject.Find("purchase_screen").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("exit_okno").transform.localScale = GameObject.Find("exit_okno").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("paytable_screen").transform.localScale = GameObject.Find("paytable_screen").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("options_screen").transform.localScale = GameObject.Find("options_screen").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("bonus_screen").transform.localScale = GameObject.Find("bonus_screen").GetComponent<scale_by_state>().list_of_scales[0];

        GameObject.Find("purchase_screen").transform.position = new Vector3(-1000, 0, GameObject.Find("purchase_screen").transform.position.z);
        GameObject.Find("exit_okno").transform.position = new Vector3(-1000, 0, GameObject.Find("exit_okno").transform.position.z);
        GameObject.Find("paytable_screen").transform.position = new Vector3(-1000, 0, GameObject.Find("paytable_screen").transform.position.z);
        GameObject.Find("options_screen").transform.position = new Vector3(-1000, -0.15f, GameObject.Find("options_screen").transform.position.z);
        GameObject.Find("bonus_screen").transform.position = new Vector3(-1000, 0, GameObject.Find("bonus_screen").transform.position.z);
        GameObject.Find("quests_screen").transform.position = new Vector3(-1000, 0, GameObject.Find("quests_screen").transform.position.z);

        GameObject.Find("SALE_200").transform.localScale = GameObject.Find("SALE_200").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("SALE_300").transform.localScale = GameObject.Find("SALE_300").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("SALE_400").transform.localScale = GameObject.Find("SALE_400").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("SALE_1000").transform.localScale = GameObject.Find("SALE_1000").GetComponent<scale_by_state>().list_of_scales[0];


        GameObject.Find("ACTION_500").transform.localScale = GameObject.Find("ACTION_500").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("ACTION_500").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_500").transform.position.z);

        GameObject.Find("ACTION_HYPER_SPINS").transform.localScale = GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("ACTION_HYPER_SPINS").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_HYPER_SPINS").transform.position.z);

        GameObject.Find("ACTION_XP_BOOST").transform.localScale = GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("ACTION_XP_BOOST").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_XP_BOOST").transform.position.z);

        GameObject.Find("ACTION_2X_LUCK").transform.localScale = GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("ACTION_2X_LUCK").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_2X_LUCK").transform.position.z);

        GameObject.Find("ACTION_2X_WINS").transform.localScale = GameObject.Find("ACTION_2X_WINS").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("ACTION_2X_WINS").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_2X_WINS").transform.position.z);

        GameObject.Find("ACTION_EXTRA_WOF_SPIN").transform.localScale = GameObject.Find("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("ACTION_EXTRA_WOF_SPIN").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_EXTRA_WOF_SPIN").transform.position.z);

        GameObject.Find("ACTION_EXTRA_CHEST").transform.localScale = GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("ACTION_EXTRA_CHEST").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_EXTRA_CHEST").transform.position.z);

        GameObject.Find("ACTION_FREE_SPINS").transform.localScale = GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("ACTION_FREE_SPINS").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_FREE_SPINS").transform.position.z);

        GameObject.Find("ACTION_LEVELUP").transform.localScale = GameObject.Find("ACTION_LEVELUP").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("ACTION_LEVELUP").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_LEVELUP").transform.position.z);

        GameObject.Find("ACTION_UNLOCK_NEW_WORLD").transform.localScale = GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("ACTION_UNLOCK_NEW_WORLD").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_UNLOCK_NEW_WORLD").transform.position.z);

        GameObject.Find("ACTION_UNLOCK_MINIGAME").transform.localScale = GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("ACTION_UNLOCK_MINIGAME").transform.position = new Vector3(-1000, 0, GameObject.Find("ACTION_UNLOCK_MINIGAME").transform.position.z);


        GameObject.Find("minigame_risk").transform.localScale = GameObject.Find("minigame_risk").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("minigame_risk").transform.position = new Vector3(-1000, 0, GameObject.Find("minigame_risk").transform.position.z);

        // The stored level is 0-based and shown 1-based.
        GameObject.Find("txt_level").GetComponent<TextMesh>().text = "" + (1 + PlayerPrefs.GetInt("level"));
        GameObject.Find("txt_money").GetComponent<TextMesh>().text = "$ " + PlayerPrefs.GetInt("money");

        // The first ten symbol sprites, read through ALL.SLOTS_LINK.
        Button.level_setup_symboly = new List<Sprite>();
        for (int i = 0; i < 10; i++)
        {
            Button.level_setup_symboly.Add(ALL.SLOTS_LINK.item_sprites[i]);
        }

        // refresh_experience sets the target progress, then 50 steps of 0.02 cover the whole 0..1
        // bar, so it lands on the progress at once without animating.
        refresh_experience();
        for (int i = 0; i < 50; i++)
        {
            refresh_experience2();
        }
        refresh_bet();
        refresh_money();

        // Must run before any tick, because tick indexes all_middle_item_objects by reel.
        prve_umiestnenie_itemov();

        // Ticks with frame false, so the interstitial check in tick is skipped.
        for (int i = 0; i < 300; i++)
        {
            ALL.SLOTS_LINK.tick(false);
        }

        // The first interstitial comes 60 to 119 s after start; Random.Range with ints excludes
        // the upper bound.
        adtime = Time.time + UnityEngine.Random.Range(60, 120);
        adtime_voluntary = Time.time + TIME_BETWEEN_FREE_SPIN_ADS;




        Button.setAllButtonsInMainHangarActive("button_free_spins", false);
        Button.setAllButtonsInMainHangarActive("button_forced_bonus_adv", false);
        Button.setAllButtonsInMainHangarActive("RB_buy", false);
        Button.setAllButtonsInMainHangarActive("RB_sell", false);




        // The GAv4 object must exist in the scene.
        _GOOGLE_ANALYTICS = GameObject.Find("GAv4").GetComponent<GoogleAnalyticsV4>();

        PlayerPrefs.SetInt("MINIGAME_CURRENT_RISK_LEVEL", 1000);

        refresh_experience();

        // Picks the reel speed from the fast_mode setting.
        fast_mode_refresh();

        // Delayed steps: Start2 after 0.3 s, Start3 after 0.5 s, and Start4 after 2.5 s, or after
        // 0.1 s on the fast path below.
        Invoke("Start2", 0.3f);
        Invoke("Start3", 0.5f);
        if (false == SPUSTENIA_APLIKACIE_FAST_CHECK)
        {
            Invoke("Start4", 2.5f);
        }
        else
        {
            Invoke("Start4", 0.1f);
            SPUSTENIA_APLIKACIE_FAST_CHECK = false; //pokus o zachytenie aplikacie ked sa vypne skor
        }

        Button.setAllButtonsInMainHangarActive(GameObject.Find("game_screen"), false);

        Button.refresh_options();

        Button.min_time_to_press_any_button_again = 60;

        necinnost_hraca_timer = Time.realtimeSinceStartup;
        speedup_reklamy_timer = Time.realtimeSinceStartup;

        // Taken after the 60 pooled copies exist, so any of them tagged item are included.
        vsetky_itemove_objekty_na_scene = GameObject.FindGameObjectsWithTag("item");
        line_objects = new List<GameObject>();

        item_showoff_list = new List<GameObject>();

        // Picks this session's color for win lines and marks.
        nastav_random_farby_linii();

        PlayerPrefs.SetInt("GA_POZRETA_REKLAMA_VELKA", 0);
        PlayerPrefs.SetInt("GA_POZRETA_REKLAMA_MALA", 0);
        PlayerPrefs.SetInt("GA_POZRETA_REKLAMA_IN_BOOST", 0);


        // Must come before any ad call. Both loaders skip an ad that is already ready, so the
        // second request adds nothing when initAdmob has loaded them.
        initAdmob();
        LOADNI_REKLAMU_KRATKU();
    }

    /// <summary>
    /// Gets the Admob singleton, initialises it with the two ad unit ids, sets targeting by gender
    /// and keywords, and requests both ad kinds if no interstitial is ready.
    /// </summary>
    private void initAdmob()
    {
        ad = admob.Admob.Instance();
        ad.initAdmob("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
        ad.setGender(admob.AdmobGender.MALE);

        string[] keywords = {
            "game",
            "crash",
            "male game"
        };
        ad.setKeywords(keywords);


        if (ad.isInterstitialReady() == false)
        {
            LOADNI_REKLAMU_KRATKU();
        }
    }

    /// <summary>
    /// Requests a rewarded video only when none is ready, so repeated calls don't queue another
    /// request.
    /// </summary>
    public void LOADNI_REKLAMU_REWARD()
    {
        if (ad.isRewardedVideoReady() == false)
            ad.loadRewardedVideo("ca-app-pub-YYYYYYYYYYYYYYYY/YYYYYYYYYY");
    }

    public void LOADNI_REKLAMU_INTER()
    {
        if (ad.isInterstitialReady() == false)
            ad.loadInterstitial();
    }

    public void LOADNI_REKLAMU_KRATKU()
    {
        LOADNI_REKLAMU_INTER();
        LOADNI_REKLAMU_REWARD();
    }

    /// <summary>
    /// Coin flip: on heads with a rewarded video ready, shows that; otherwise shows the
    /// interstitial if one is ready, or nothing. If the rewarded video isn't ready, heads falls
    /// through to the interstitial. Both kinds are requested again afterwards.
    /// </summary>
    public void ZOBRAZ_REKLAMU_KRATKU()
    {
        if (UnityEngine.Random.Range(0, 100) < 50 && ad.isRewardedVideoReady() == true)
            ad.showRewardedVideo();
        else if (ad.isInterstitialReady() == true)
            ad.showInterstitial();
        else
        {
        }

        LOADNI_REKLAMU_KRATKU();
    }

    /// <summary>
    /// Refreshes the options, ticks the daily bonus checker once and opens the daily window if the
    /// checker reports ready_to_action.
    /// </summary>
    public void Start2()
    {
        Button.refresh_options();

        GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().tick();
        if (GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().ready_to_action == true)
        {
            DAILY_BONUS_SCRIPT.open_daily_window();
        }
    }

    public void Start3()
    {
    }

    /// <summary>
    /// Shows the chest popup when any chest is owned and no object tagged minigame exists, then
    /// counts this launch. Because the counter rises here, second_opening_offer sees 1 on the very
    /// first launch.
    /// </summary>
    public void Start4()
    {
        if (PlayerPrefs.GetInt("OWNED_CHEST_1") > 0 ||
                PlayerPrefs.GetInt("OWNED_CHEST_2") > 0 ||
                PlayerPrefs.GetInt("OWNED_CHEST_3") > 0)
        {
            if (GameObject.FindGameObjectWithTag("minigame") == null)
            {
                chest_info_popup_show();
            }
        }

        ALL.pom_int = PlayerPrefs.GetInt("SPUSTENIA_APLIKACIE");
        PlayerPrefs.SetInt("SPUSTENIA_APLIKACIE", ALL.pom_int + 1);

        Invoke("second_opening_offer", 2.0f);
        
    }

    /// <summary>
    /// Polls every 0.5 s until the game is first idle, then runs once and stops. The next call is
    /// queued before the check, so the CancelInvoke at the end is what ends the polling.
    /// </summary>
    public void second_opening_offer()
    {
      
        Invoke("second_opening_offer", 0.5f); // dam skore

        if (STARTED_APPLICATION == false && JE_KLUD() == true)
        {
            STARTED_APPLICATION = true;

            ALL.pom_int = PlayerPrefs.GetInt("SPUSTENIA_APLIKACIE");

            // Launch counts 2, 10, 20 and 30 show the return offer with its _1ST badge; counts 3,
            // 11, 21 and 31 show it without; other counts show nothing but still end the polling.
            if (ALL.pom_int == 2 || ALL.pom_int == 10 || ALL.pom_int == 20 || ALL.pom_int == 30)
            {
                GameObject.Find("ACTION_SECOND_DAY_RETURN").GetComponent<scale_by_state>().state = 1;
                GameObject.Find("ACTION_SECOND_DAY_RETURN_1ST").GetComponent<SpriteRenderer>().enabled = true;
                ALL.FX_MANAGER_LINK.particle_efekt3 = true;
                ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
                Button.min_time_to_press_any_button_again = 100;
                SOUND_MANAGER.play_sound("win3", 1f);
                SOUND_MANAGER.play_sound("win5", 0.7f);
                
                
            }
            else
            if (ALL.pom_int == 3 || ALL.pom_int == 11 || ALL.pom_int == 21 || ALL.pom_int == 31)
            {
                GameObject.Find("ACTION_SECOND_DAY_RETURN").GetComponent<scale_by_state>().state = 1;
                GameObject.Find("ACTION_SECOND_DAY_RETURN_1ST").GetComponent<SpriteRenderer>().enabled = false;
                ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
                ALL.FX_MANAGER_LINK.particle_efekt3 = true;
                Button.min_time_to_press_any_button_again = 100;
                SOUND_MANAGER.play_sound("win3", 1f);
                SOUND_MANAGER.play_sound("win5", 0.7f);
                

            }
            CancelInvoke("second_opening_offer");
        }
    }

    /// <summary>
    /// Six steps below the maximum, never below 1: with money 30000 the maximum is 12 and the
    /// minimum is 6.
    /// </summary>
    public static int calculate_current_bet_min()
    {
        return Mathf.Max(1, calculate_current_bet_maximum() - 6);
    }

    /// <summary>
    /// Integer mean of min and max: for 6 and 12 it returns 9. calculate_current_bet_min calls the
    /// maximum itself, which overwrites ALL.pom_int2 and pom_int3 but not pom_int11 and pom_int12.
    /// </summary>
    public static int calculate_current_bet_middle()
    {
        ALL.pom_int11 = calculate_current_bet_min();
        ALL.pom_int12 = calculate_current_bet_maximum();
        return (ALL.pom_int11 + ALL.pom_int12) / 2;
    }

    /// <summary>
    /// Starts at 7 and raises it at each money threshold (scaled by drop) up to 22. Balances under
    /// 750 are then overridden by fixed, unscaled steps. Money 600 gives 8, 5000 gives 7, 30000
    /// gives 12, and 15 gives 1.
    /// </summary>
    public static int calculate_current_bet_maximum()
    {
        ALL.pom_int3 = 7;
        ALL.pom_int2 = PlayerPrefs.GetInt("money");
        if (ALL.pom_int2 >= 6000f * drop) ALL.pom_int3 = 9;
        if (ALL.pom_int2 >= 10000f * drop) ALL.pom_int3 = 10;
        if (ALL.pom_int2 >= 18000f * drop) ALL.pom_int3 = 11;
        if (ALL.pom_int2 >= 25000f * drop) ALL.pom_int3 = 12;
        if (ALL.pom_int2 >= 35000f * drop) ALL.pom_int3 = 13;
        if (ALL.pom_int2 >= 50000f * drop) ALL.pom_int3 = 14;
        if (ALL.pom_int2 >= 75000f * drop) ALL.pom_int3 = 15;
        if (ALL.pom_int2 >= 120000f * drop) ALL.pom_int3 = 16;
        if (ALL.pom_int2 >= 180000f * drop) ALL.pom_int3 = 17;
        if (ALL.pom_int2 >= 250000f * drop) ALL.pom_int3 = 18;
        if (ALL.pom_int2 >= 320000f * drop) ALL.pom_int3 = 19;
        if (ALL.pom_int2 >= 400000f * drop) ALL.pom_int3 = 20;
        if (ALL.pom_int2 >= 500000f * drop) ALL.pom_int3 = 21;
        if (ALL.pom_int2 >= 1000000f * drop) ALL.pom_int3 = 22;
        if (ALL.pom_int2 < 20) //  safe mod pre nove hracie zostavy, aby si hned nevyplytvali vsetko
        {
            ALL.pom_int3 = 1;
        }
        else if (ALL.pom_int2 < 50)
        {
            ALL.pom_int3 = 2;
        }
        else if (ALL.pom_int2 < 100)
        {
            ALL.pom_int3 = 3;
        }
        else if (ALL.pom_int2 < 200)
        {
            ALL.pom_int3 = 4;
        }
        else if (ALL.pom_int2 < 300)
        {
            ALL.pom_int3 = 5;
        }
        else if (ALL.pom_int2 < 400)
        {
            ALL.pom_int3 = 6;
        }
        else if (ALL.pom_int2 < 500)
        {
            ALL.pom_int3 = 7;
        }
        else if (ALL.pom_int2 < 750)
        {
            ALL.pom_int3 = 8;
        }
        return ALL.pom_int3;
    }

    /// <summary>
    /// Maps bet index 1..22 to its coin value, e.g. 11 gives 1500. Any other index prints an error
    /// and returns 0.
    /// </summary>
    static public int get_bet_value_by_number(int num)
    {
        switch (num)
        {
            case 1:
                return 10;
            case 2:
                return 20;
            case 3:
                return 50;
            case 4:
                return 100;
            case 5:
                return 200;
            case 6:
                return 300;
            case 7:
                return 400;

            case 8:
                return 500;
            case 9:
                return 750;
            case 10:
                return 1000;
            case 11:
                return 1500;
            case 12:
                return 2500;
            case 13:
                return 3500;
            case 14:
                return 5000;
            case 15:
                return 7500;
            case 16:
                return 10000;
            case 17:
                return 15000;
            case 18:
                return 25000;
            case 19:
                return 50000;
            case 20:
                return 100000;
            case 21:
                return 200000;
            case 22:
                return 500000;
            default:
                print(num + "  chyba");
                return 0;
        }
    }

    /// <summary>
    /// Stores the index, not the coin value.
    /// </summary>
    static public void set_bet(int bet)
    {
        PlayerPrefs.SetInt("bet", bet);
        refresh_bet();
    }

    /// <summary>
    /// Cancelling first means each call restarts the 3.25 s countdown instead of adding a second
    /// one.
    /// </summary>
    public void set_lines(int lines)
    {
        PlayerPrefs.SetInt("lines", lines);

        CancelInvoke("close_lines_info_bocne");
        Invoke("close_lines_info_bocne", 3.25f);
    }


    /// <summary>
    /// Writes the coin value and parses it back to size the font: 10000 and up gets 115, 100 and up
    /// gets 150, smaller values get 190. An unknown index shows 0 and gets 190.
    /// </summary>
    static public void refresh_bet()
    {
        GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text = "" + get_bet_value_by_number(PlayerPrefs.GetInt("bet"));

        int bet_value = int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text);
        if (bet_value >= 10000)
        {
            GameObject.Find("txt_total_bet").GetComponent<TextMesh>().fontSize = 115;
        }
        else
        if (bet_value >= 100)
        {
            GameObject.Find("txt_total_bet").GetComponent<TextMesh>().fontSize = 150;
        }
        else
        {
            GameObject.Find("txt_total_bet").GetComponent<TextMesh>().fontSize = 190;
        }
    }

    /// <summary>
    /// Starts from opaque white and lowers one channel, chosen with about a third chance each, to a
    /// random 0..224 / 255, so that channel ends between 0 and about 0.878.
    /// </summary>
    public void nastav_random_farby_linii()
    {
        ALL.pom_color.r = 1f;
        ALL.pom_color.g = 1f;
        ALL.pom_color.b = 1f;
        ALL.pom_color.a = 1f;

        ALL.pom_int4 = UnityEngine.Random.Range(0, 1000);
        if (ALL.pom_int4 < 333)
        {
            ALL.pom_color.r = UnityEngine.Random.Range(0, 225) / 255f;
        }
        else if (ALL.pom_int4 < 666)
        {
            ALL.pom_color.g = UnityEngine.Random.Range(0, 225) / 255f;
        }
        else
        {
            ALL.pom_color.b = UnityEngine.Random.Range(0, 225) / 255f;
        }
        line_color = ALL.pom_color;
    }

    public void saved_last_generic_lines_RESET()
    {
        saved_last_generic_lines.Clear();
    }

    /// <summary>
    /// Clears every item's tint and showoff, the previous lines and the reward, then highlights the
    /// saved win at saved_lines_index2 with marks, connecting lines (except in collector mode) and
    /// a sound. It then advances the index with wrap-around and repeats every 0.76 s while the game
    /// is idle or in collector mode; tick cancels it when a spin starts.
    /// </summary>
    public void cycle_last_generic_winlines()
    {
        for (int i = 0; i < vsetky_itemove_objekty_na_scene.Length; i++)
        {
            vsetky_itemove_objekty_na_scene[i].GetComponent<SpriteRenderer>().color = Color.white;
            vsetky_itemove_objekty_na_scene[i].transform.Find("pred").GetComponent<SpriteRenderer>().color = Color.white;
            vsetky_itemove_objekty_na_scene[i].GetComponent<item_showoff>().enabled = false;
            vsetky_itemove_objekty_na_scene[i].GetComponent<item_showoff>().reset();
        }

        close_last_GENERIC_LINES();
        destroy_reward();

        // With no saved lines, nothing is shown and the index wraps from 1 straight back to 0.
        if (saved_lines_index2 < saved_last_generic_lines.Count)
        {
            for (int i = 0; i < saved_last_generic_lines[saved_lines_index2].Count; i++)
            {
                saved_last_generic_lines[saved_lines_index2][i].GetComponent<SpriteRenderer>().color = Color.white;

                saved_last_generic_lines[saved_lines_index2][i].GetComponent<item_showoff>().enabled = true;
                saved_last_generic_lines[saved_lines_index2][i].GetComponent<item_showoff>().state = 0;
                saved_last_generic_lines[saved_lines_index2][i].GetComponent<item_showoff>().auto_increase_timer = 1;

                saved_last_generic_lines[saved_lines_index2][i].name = " " + i;

                saved_last_generic_lines[saved_lines_index2][i].transform.Find("pred").GetComponent<SpriteRenderer>().color = Color.white;

                // The mark sits 0.23 in front of the item on z.
                pom_obj = Instantiate(mark_prefab, saved_last_generic_lines[saved_lines_index2][i].transform.position + ALL.newVector3(0, 0, -0.23f), new Quaternion());
                pom_obj.transform.parent = GameObject.Find("SLOT_MACHINE").transform;
                pom_obj.GetComponent<SpriteRenderer>().color = line_color;
            }
            if (SPIN_STRATEGY_REELS.collector_mod_hry == false)
            {
                //spajanie ciar
                for (int i = 1; i < saved_last_generic_lines[saved_lines_index2].Count; i++)
                {
                    connect_two_positions(saved_last_generic_lines[saved_lines_index2][i - 1].transform.position, saved_last_generic_lines[saved_lines_index2][i].transform.position);
                }
            }
            SOUND_MANAGER.play_sound(FindObjectOfType<SOUND_MANAGER>().zvuky_postupne_itemy[PlayerPrefs.GetInt("zvuk_posun_konkretny")].name, 0.25f);
        }

        saved_lines_index2++;
        if (saved_lines_index2 >= saved_last_generic_lines.Count) saved_lines_index2 = 0;

        if (JE_KLUD() || SPIN_STRATEGY_REELS.collector_mod_hry)
        {
            Invoke("cycle_last_generic_winlines", 0.76f);
        }
    }

    /// <summary>
    /// Replaces the drawn lines with a chain through the objects in order; fewer than two objects
    /// draw nothing.
    /// </summary>
    public void show_GENERIC_LINES(List<GameObject> objects)
    {
        print("show_GENERIC_LINES  " + objects.Count + " " + line_objects.Count);
        close_last_GENERIC_LINES();

        for (int i = 1; i < objects.Count; i++)
        {
            connect_two_positions(objects[i - 1].transform.position, objects[i].transform.position);
        }
    }

    /// <summary>
    /// One tick per physics step, with frame true so the interstitial check is allowed.
    /// </summary>
    void FixedUpdate()
    {
        tick(true);
    }

    /// <summary>
    /// One step of the machine: starts and stops the reels, pays the wins one item at a time, and
    /// on a frame tick shows the scheduled interstitial once its time has passed.
    /// </summary>
    public void tick(bool frame)
    {
        // Spin start: clears the previous spin's display and sets the first current_reels_used
        // reels moving from their start offsets. Reels beyond that count keep their flag false and
        // stay still.
        if (spinning_in_progress && line_moving.Contains(true) == false)
        {
            destroy_reward();
            close_last_GENERIC_LINES();
            CancelInvoke("cycle_last_generic_winlines");
            foreach (GameObject item in item_showoff_list)
            {
                item.GetComponent<item_showoff>().enabled = false;
                item.GetComponent<item_showoff>().reset();
            }
            item_showoff_list.Clear();
            zafarbi_vsetky_itemy(Color.white);
            for (int i = 0; i < SPIN_STRATEGY_REELS.current_reels_used; i++)
            {
                line_moving[i] = true;
                line_distances[i] = line_distances2[i];
            }
        }

        // Each moving reel moves its distance toward 0 by rychlost_valcov. While it is still
        // negative the reel shows random sprites, and on the tick it reaches 0 it shows its three
        // sem symbols. At speed 2 the first reel goes -15.3, -13.3 … -1.3, 0, stopping after 8
        // ticks.
        for (int i = 0; i < line_moving.Count; i++)
        {
            if (line_moving[i] == false) continue;

            line_distances[i] = Mathf.MoveTowards(line_distances[i], 0, rychlost_valcov);
            line_moving[i] = line_distances[i] < 0;
            for (int row = 0; row < 3; row++)
            {
                all_middle_item_objects[i * 3 + row].GetComponent<SpriteRenderer>().sprite =
                    item_sprites[line_moving[i] ? UnityEngine.Random.Range(0, item_sprites.Length) : sem[i][row]];
            }

            // Checked inside the loop, so it fires on the tick the last reel stops.
            if (line_moving.Contains(true) == false)
            {
                spinning_in_progress = false;
                if (resolve_rewards)
                {
                    resolve_rewards = false;
                    saved_last_generic_lines.Clear();
                    // One empty list per win, filled later and shown by
                    // cycle_last_generic_winlines.
                    foreach (int win in next_winnings) saved_last_generic_lines.Add(new List<GameObject>());
                    post_refresh_total_win_hodnota = 0;
                    win_index = 0;
                    win_fx_microdelay_index = 0;
                    // A spin with no wins goes straight back to idle.
                    rewarding_in_progress = next_winnings.Count > 0;
                }
            }
        }

        // One winning item every 10 ticks; the counter holds the items left in the current win.
        if (rewarding_in_progress && ++fx_delayed_timer >= 10)
        {
            fx_delayed_timer = 0;
            // A win of 3 items sets the counter to 3, so its payout steps come 10, 20 and 30 ticks
            // apart before the next win starts.
            if (win_fx_microdelay_index == 0) DE_fx_delayed_counter = next_winnings_items_list[win_index].Count;
            DE_fx_delayed_counter--;
            fx_delayed();
            if (DE_fx_delayed_counter == 0)
            {
                win_index++;
                win_fx_microdelay_index = 0;
                // After the last win, payout ends and the win-line cycle starts.
                if (win_index == next_winnings.Count)
                {
                    rewarding_in_progress = false;
                    cycle_last_generic_winlines();
                }
            }
        }

        // Only on frame ticks and only while idle, so an ad never interrupts a spin or a payout.
        if (frame && Time.time > adtime && JE_KLUD())
        {
            Zobraz_inter_reklamu();
            adtime = Time.time + UnityEngine.Random.Range(60, 120);
        }
    }

    /// <summary>
    /// Idle means no spin and no payout in progress.
    /// </summary>
    public bool JE_KLUD()
    {
        return spinning_in_progress == false && rewarding_in_progress == false;
    }

    public void refresh_money()
    {
        GameObject.Find("txt_money").GetComponent<TextMesh>().text = "$ " + PlayerPrefs.GetInt("money");
    }

    /// <summary>
    /// Levels up while spin_counter has reached the current level's threshold, and works out the
    /// progress into the current level.
    /// </summary>
    public void refresh_experience()
    {
        int level = PlayerPrefs.GetInt("level");
        int spins = PlayerPrefs.GetInt("spin_counter");
        // The table ends at level 599: a level with no threshold is the last one.
        while (PlayerPrefs.GetInt("levelup_req_spins_" + level) > 0 && spins >= PlayerPrefs.GetInt("levelup_req_spins_" + level))
        {
            level++;
        }
        PlayerPrefs.SetInt("level", level);
        GameObject.Find("txt_level").GetComponent<TextMesh>().text = "" + (1 + level);

        // Progress is measured from the previous level's threshold. At level 1 with thresholds 100
        // and 250, 175 spins give (175 - 100) / 150 = 0.5. Past the table the threshold reads 0,
        // the denominator is clamped to 1 and progress becomes 1.
        ALL.pom_int = level == 0 ? 0 : PlayerPrefs.GetInt("levelup_req_spins_" + (level - 1));
        experience_progress = Mathf.Min(1, (spins - ALL.pom_int) / (float)Mathf.Max(1, PlayerPrefs.GetInt("levelup_req_spins_" + level) - ALL.pom_int));
    }

    /// <summary>
    /// Moves the level bar one step toward the progress; 50 calls cover the whole bar.
    /// </summary>
    public void refresh_experience2()
    {
        Transform bar = GameObject.Find("level_bar").transform;
        // Changes only the x scale; y and z stay as they are.
        bar.localScale = ALL.newVector3(Mathf.MoveTowards(bar.localScale.x, experience_progress, 0.02f), bar.localScale.y, bar.localScale.z);
    }

    /// <summary>
    /// Lays the reels out for the saved world and places 21 pooled items, 3 to a reel, at index
    /// column * 3 + row, row 0 at the bottom.
    /// </summary>
    public void prve_umiestnenie_itemov()
    {
        // Enables the reels for the saved world before the items are placed.
        SPIN_STRATEGY_REELS.REELS_ENABLED_by_world(PlayerPrefs.GetInt("world"));
        for (int column = 0; column < 7; column++)
        {
            for (int row = 0; row < 3; row++)
            {
                pom_obj = item_pooling[column * 3 + row];
                pom_obj.transform.parent = GameObject.Find("slot_line_" + (column + 1)).transform;
                // get_y_from_row gets 3 for row 0 and 1 for row 2, so row 0 is placed by the third
                // position.
                pom_obj.transform.localPosition = ALL.newVector3(0, SPIN_STRATEGY_REELS.get_y_from_row(3 - row), 0);
                pom_obj.GetComponent<SpriteRenderer>().sprite = item_sprites[UnityEngine.Random.Range(0, item_sprites.Length)];
                all_middle_item_objects.Add(pom_obj);
            }
        }
    }

    public void fast_mode_refresh()
    {
        // fast_mode 1 doubles the reel step; any other value keeps 1.
        rychlost_valcov = PlayerPrefs.GetInt("fast_mode") == 1 ? 2 : 1;
    }

    public void chest_info_popup_show()
    {
        GameObject.Find("chest_info_popup").GetComponent<scale_by_state>().state = 1;
    }

    public void close_lines_info_bocne()
    {
        GameObject.Find("lines_info_bocne").GetComponent<scale_by_state>().state = 0;
    }

    public void blackni_vsetky_itemy_na_scene()
    {
        zafarbi_vsetky_itemy(Color.gray);
    }

    /// <summary>
    /// Tints each item and its pred and za children; an item missing either child fails here.
    /// </summary>
    private void zafarbi_vsetky_itemy(Color farba)
    {
        for (int i = 0; i < vsetky_itemove_objekty_na_scene.Length; i++)
        {
            vsetky_itemove_objekty_na_scene[i].GetComponent<SpriteRenderer>().color = farba;
            vsetky_itemove_objekty_na_scene[i].transform.Find("pred").GetComponent<SpriteRenderer>().color = farba;
            vsetky_itemove_objekty_na_scene[i].transform.Find("za").GetComponent<SpriteRenderer>().color = farba;
        }
    }

    /// <summary>
    /// A line in line_color from a to b: an object under SLOT_MACHINE midway, as long as the distance.
    /// </summary>
    public void connect_two_positions(Vector3 a, Vector3 b)
    {
        pom_obj = new GameObject("line");
        pom_obj.transform.parent = GameObject.Find("SLOT_MACHINE").transform;
        pom_obj.transform.position = (a + b) * 0.5f;
        pom_obj.transform.localScale = ALL.newVector3(Vector3.Distance(a, b), 0.05f, 1);
        pom_obj.AddComponent<SpriteRenderer>().color = line_color;
        // Recorded so close_last_GENERIC_LINES can destroy it.
        line_objects.Add(pom_obj);
    }

    /// <summary>
    /// Destroys every recorded line object and empties the list, so the next set starts fresh.
    /// </summary>
    public void close_last_GENERIC_LINES()
    {
        for (int i = 0; i < line_objects.Count; i++)
        {
            Destroy(line_objects[i]);
        }
        line_objects.Clear();
    }

    /// <summary>
    /// The luck one 2X LUCK spin adds: more the longer the player has gone without a win.
    /// </summary>
    public static int vypocet_stastia()
    {
        // Integer division: 0 to 4 spins without a win give 1, and 12 spins give 3.
        return 1 + extra_luck3 / 5;
    }
}
