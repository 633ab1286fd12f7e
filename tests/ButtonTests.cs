/*
 * Drives Button presses through HRA.Klikni and checks their effects on PlayerPrefs and the texts,
 * the press lock, the rule for opening the bonus screen and the sprite switched off at low frame
 * rates.
 */
using UnityEngine;
using Xunit;

public class ButtonTests
{
    [Fact]
    public void Title_press_switches_the_game_buttons_on_and_a_spin_press_takes_the_bet()
    {
        SLOTS slots = HRA.Spusti();
        PlayerPrefs.SetInt("spin_counter", 99);
        // Waits until the shared press lock has counted down to 0.
        HRA.Kym(() => Button.min_time_to_press_any_button_again == 0);
        // Before the title is pressed, the spin button takes no money.
        HRA.Klikni("button_spin");
        Assert.Equal(4000, PlayerPrefs.GetInt("money"));

        HRA.Klikni("tittle_screen");
        Assert.False(HRA.Na<BoxCollider>("tittle_screen").enabled);
        Assert.True(HRA.Na<Button>("button_spin").enabled && HRA.Na<Button>("RB_buy").enabled);

        HRA.Klikni("button_spin");
        Assert.Equal("$ 3990", HRA.Text("txt_money"));
        Assert.Equal(100, PlayerPrefs.GetInt("spin_counter"));
        Assert.Equal(1, PlayerPrefs.GetInt("game_enter_spins"));
        // Spin 100 is expected to raise the level text to 2.
        Assert.Equal("2", HRA.Text("txt_level"));
        Assert.True(SLOTS.spinning_in_progress);
    }

    [Fact]
    public void No_press_is_taken_while_locked_busy_or_short_of_money()
    {
        SLOTS slots = HRA.Spusti();
        HRA.Do_hry();
        // Two frames of 1/60 s count the lock of 2 down to 0; of the next two presses the second
        // is refused, so only one spin is counted.
        Button.min_time_to_press_any_button_again = 2;
        HRA.Klikni("button_spin");
        Assert.Equal(0, PlayerPrefs.GetInt("spin_counter"));

        HRA.Sekundy(2 / 60f);
        HRA.Klikni("button_spin");
        HRA.Klikni("button_spin");
        Assert.Equal(1, PlayerPrefs.GetInt("spin_counter"));

        HRA.Kym(() => slots.JE_KLUD());
        // 9 coins is below the tier-1 bet of 10, so nothing is charged or counted.
        PlayerPrefs.SetInt("money", 9);
        HRA.Klikni("button_spin");
        Assert.Equal(1, PlayerPrefs.GetInt("spin_counter"));
        Assert.Equal(9, PlayerPrefs.GetInt("money"));
    }

    [Fact]
    public void Bonus_screen_opens_on_the_title_after_30_spins_with_every_screen_closed()
    {
        SLOTS slots = HRA.Spusti();
        PlayerPrefs.SetInt("spin_counter", 30);
        // Exactly 30 spins does not open the screen; 31 opens it only once options_screen is
        // closed, and opening locks presses for 50.
        slots.check_bonus_and_open_if_new();
        Assert.Equal(0, HRA.Na<scale_by_state>("bonus_screen").state);

        PlayerPrefs.SetInt("spin_counter", 31);
        HRA.Na<scale_by_state>("options_screen").state = 1;
        slots.check_bonus_and_open_if_new();
        Assert.Equal(0, HRA.Na<scale_by_state>("bonus_screen").state);

        HRA.Na<scale_by_state>("options_screen").state = 0;
        slots.check_bonus_and_open_if_new();
        Assert.Equal(1, HRA.Na<scale_by_state>("bonus_screen").state);
        Assert.Equal(0, GameObject.Find("bonus_screen").transform.position.x);
        Assert.Equal(50, Button.min_time_to_press_any_button_again);
    }

    [Fact]
    public void A_sprite_is_switched_off_when_the_frame_rate_is_under_30()
    {
        HRA.Spusti();
        // Twelve seconds at 60 fps keep the background sprite on; seventeen at 20 fps bring the
        // ten-second average under 30 and switch it off.
        Engine.Frames(60 * 12, 1 / 60f);
        Assert.True(HRA.Na<SpriteRenderer>("pozadie").enabled);

        Engine.Frames(20 * 17, 1 / 20f);
        Assert.True(ALL.fps_current_10sec < 30);
        Assert.False(HRA.Na<SpriteRenderer>("pozadie").enabled);
    }
}
