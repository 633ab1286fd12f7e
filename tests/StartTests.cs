/*
 * Checks what HRA.Spusti sets up on a first run and on later runs. It covers PlayerPrefs defaults,
 * text fields, screen placement, reel items and ad readiness, then which popups reach
 * scale_by_state state 1 once HRA.Sekundy advances time. PlayerPrefs persist across Spusti calls
 * with novy_hrac false, so values written between calls act as stored progress for the next run.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void First_launch_sets_up_a_new_player_the_screens_reels_and_ads()
    {
        SLOTS slots = HRA.Spusti();

        Assert.Equal(4000, PlayerPrefs.GetInt("money"));
        Assert.Equal(1500000, PlayerPrefs.GetInt("jackpot"));
        Assert.Equal(1, PlayerPrefs.GetInt("bet"));
        Assert.Equal(20, PlayerPrefs.GetInt("lines"));
        // Level 8 needs 2700 spins and each later level adds 500. Level 599 therefore needs 2700 +
        // (599 - 8) * 500.
        Assert.Equal(250, PlayerPrefs.GetInt("levelup_req_spins_1"));
        Assert.Equal(2700, PlayerPrefs.GetInt("levelup_req_spins_8"));
        Assert.Equal(2700 + 591 * 500, PlayerPrefs.GetInt("levelup_req_spins_599"));
        Assert.Contains(PlayerPrefs.GetString("ALFA AB_TESTING"), new[] { "BEZZMENY A", "BEZZMENY B", "BEZZMENY C", "NIZSIA", "VYSSIA" });
        Assert.Equal(new Vector3(0, 0, 1), GameObject.Find("bonus_screen").transform.localScale);
        Assert.Equal(-1000, GameObject.Find("quests_screen").transform.position.x);
        Assert.Equal("1", HRA.Text("txt_level"));
        Assert.Equal("$ 4000", HRA.Text("txt_money"));
        Assert.Equal("10", HRA.Text("txt_total_bet"));
        // 60 tagged item objects exist; the middle items are parented to slot_line objects and
        // placed at get_y_from_row heights.
        Assert.Equal(60, GameObject.FindGameObjectsWithTag("item").Length);
        Assert.Equal(5, SPIN_STRATEGY_REELS.current_reels_used);
        Assert.Equal(GameObject.Find("slot_line_1").transform, slots.all_middle_item_objects[0].transform.parent);
        Assert.Equal(SPIN_STRATEGY_REELS.get_y_from_row(1), slots.all_middle_item_objects[20].transform.localPosition.y);
        Assert.True(SLOTS.ad.isInterstitialReady() && SLOTS.ad.isRewardedVideoReady());

        // After 3 seconds the daily bonus is open and the run count SPUSTENIA_APLIKACIE reads 1.
        HRA.Sekundy(3);
        Assert.Equal(1, HRA.Na<scale_by_state>("daily_bonus_window").state);
        Assert.Equal(1, PlayerPrefs.GetInt("SPUSTENIA_APLIKACIE"));
    }

    [Fact]
    public void Second_and_third_launch_show_the_return_offer_and_the_fourth_does_not()
    {
        HRA.Spusti();
        HRA.Sekundy(5);
        // On a first run the return offer stays closed.
        Assert.Equal(0, HRA.Na<scale_by_state>("ACTION_SECOND_DAY_RETURN").state);

        HRA.Spusti(novy_hrac: false);
        HRA.Sekundy(5);
        // The second run opens the offer with the _1ST sprite. The third run opens it without that
        // sprite, and the fourth keeps it closed.
        Assert.Equal(1, HRA.Na<scale_by_state>("ACTION_SECOND_DAY_RETURN").state);
        Assert.True(HRA.Na<SpriteRenderer>("ACTION_SECOND_DAY_RETURN_1ST").enabled);
        // Opening the offer also turns on blur and particle effect 3, starts a button cooldown,
        // and plays win3 then win5.
        Assert.True(ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur && ALL.FX_MANAGER_LINK.particle_efekt3);
        Assert.True(Button.min_time_to_press_any_button_again > 0);
        Assert.Equal(new[] { "win3", "win5" }, HRA.Na<AudioSource>("SOUND_MANAGER").played);

        HRA.Spusti(novy_hrac: false);
        HRA.Sekundy(5);
        Assert.Equal(1, HRA.Na<scale_by_state>("ACTION_SECOND_DAY_RETURN").state);
        Assert.False(HRA.Na<SpriteRenderer>("ACTION_SECOND_DAY_RETURN_1ST").enabled);

        HRA.Spusti(novy_hrac: false);
        HRA.Sekundy(5);
        Assert.Equal(0, HRA.Na<scale_by_state>("ACTION_SECOND_DAY_RETURN").state);
    }

    [Fact]
    public void Return_offer_waits_until_the_machine_is_calm()
    {
        SLOTS slots = HRA.Spusti();
        PlayerPrefs.SetInt("SPUSTENIA_APLIKACIE", 1);
        HRA.Do_hry();
        // Time is moved to 4.4 s since start before the spin. 0.3 s into the spin the offer is
        // still closed.
        HRA.Sekundy(4.4f - Time.time);
        HRA.Klikni("button_spin");
        HRA.Sekundy(0.3f);
        Assert.Equal(0, HRA.Na<scale_by_state>("ACTION_SECOND_DAY_RETURN").state);

        // Kym advances until the offer opens; by then slots.JE_KLUD() holds.
        HRA.Kym(() => HRA.Na<scale_by_state>("ACTION_SECOND_DAY_RETURN").state == 1);
        Assert.True(slots.JE_KLUD());
    }

    [Fact]
    public void Later_launch_keeps_the_win_prevention_in_bounds_and_the_sequences_once()
    {
        HRA.Spusti();
        // A first run stores 10000.
        Assert.Equal(10000, PlayerPrefs.GetInt("WIN_PROGRESS_PREVENCIA"));
        PlayerPrefs.SetInt("WIN_PROGRESS_PREVENCIA", 40000);
        // The skip flag keeps PLAY_SEQUENCE through one run and is reset to 0 there, so the next
        // run empties the sequence.
        PlayerPrefs.SetInt("IGNORE_NEXT_START_PLAY_SEQUENCE_RESET", 1);
        PlayerPrefs.SetString("PLAY_SEQUENCE", "1 2");
        PlayerPrefs.SetInt("money", 123);
        PlayerPrefs.SetInt("spin_counter", 175);

        HRA.Spusti(novy_hrac: false);
        // A stored 40000 is brought to 32000, while 30000 further down is kept as is.
        Assert.Equal(32000, PlayerPrefs.GetInt("WIN_PROGRESS_PREVENCIA"));
        Assert.Equal("1 2", PlayerPrefs.GetString("PLAY_SEQUENCE"));
        Assert.Equal(0, PlayerPrefs.GetInt("IGNORE_NEXT_START_PLAY_SEQUENCE_RESET"));
        Assert.Equal("$ 123", HRA.Text("txt_money"));
        // spin_counter 175 shows level 2 with a half-filled level_bar; 10000000 shows level 601.
        Assert.Equal("2", HRA.Text("txt_level"));
        Assert.Equal(0.5f, GameObject.Find("level_bar").transform.localScale.x, 3);
        PlayerPrefs.SetInt("WIN_PROGRESS_PREVENCIA", 30000);
        PlayerPrefs.SetInt("spin_counter", 10000000);

        HRA.Spusti(novy_hrac: false);
        Assert.Equal(30000, PlayerPrefs.GetInt("WIN_PROGRESS_PREVENCIA"));
        Assert.Equal("", PlayerPrefs.GetString("PLAY_SEQUENCE"));
        Assert.Equal("601", HRA.Text("txt_level"));
    }

    [Fact]
    public void Owned_chest_opens_its_popup_unless_a_minigame_is_open()
    {
        HRA.Spusti();
        PlayerPrefs.SetInt("OWNED_CHEST_2", 1);
        HRA.Spusti(novy_hrac: false);
        HRA.Sekundy(3);
        // A stored OWNED_CHEST_2 opens the chest popup 3 seconds into the run.
        Assert.Equal(1, HRA.Na<scale_by_state>("chest_info_popup").state);

        HRA.Spusti(novy_hrac: false);
        // An object tagged minigame, present before time advances, keeps the popup closed.
        new GameObject("minigame_risk_board") { tag = "minigame" };
        HRA.Sekundy(3);
        Assert.Equal(0, HRA.Na<scale_by_state>("chest_info_popup").state);
    }

    [Fact]
    public void Daily_bonus_opens_once_a_period()
    {
        HRA.Spusti();
        HRA.Sekundy(0.5f);
        Assert.Equal(1, HRA.Na<scale_by_state>("daily_bonus_window").state);

        HRA.Spusti(novy_hrac: false);
        HRA.Sekundy(0.5f);
        // A run right after the first keeps the daily bonus closed.
        Assert.Equal(0, HRA.Na<scale_by_state>("daily_bonus_window").state);

        HRA.Spusti(novy_hrac: false);
        // With the checker's period at 0 seconds, the bonus opens again on this run.
        HRA.Na<DateTime_CHECKER>("daily_bonus_window").perioda_sekund = 0;
        HRA.Sekundy(0.5f);
        Assert.Equal(1, HRA.Na<scale_by_state>("daily_bonus_window").state);
    }
}
