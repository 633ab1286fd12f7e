/*
 * Checks a spin from press to payout: the reels stop in order on the grid, wins are credited to
 * money, quests and the money text, and then the win lines are shown in turn. HRA.Mriezka sets the
 * grid, and some tests start the payout by setting spinning_in_progress and resolve_rewards
 * directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PayoutTests
{
    [Fact]
    public void Reels_stop_on_the_grid_and_each_winning_item_is_paid_its_share()
    {
        SLOTS slots = HRA.Spusti();
        HRA.Do_hry();
        Input.held.Add(KeyCode.F2);
        HRA.Klikni("button_spin");
        // F2 is held only for the press and released, so it affects no later frame.
        Input.held.Clear();
        // Each line's money is split over its items by integer division, so the remainder is lost,
        // e.g. 12 over 5 items pays 2 each, 10 in all.
        int vyhra = SLOTS.next_winnings_money.Select((money, w) => money / SLOTS.next_winnings_items_list[w].Count * SLOTS.next_winnings_items_list[w].Count).Sum();

        Engine.Frame();
        // One frame after the press, the five reels move and the last two entries stay false.
        Assert.Equal(new[] { true, true, true, true, true, false, false }, slots.line_moving);
        HRA.Kym(() => !slots.line_moving[0]);
        Assert.True(slots.line_moving[4]);
        HRA.Kym(() => slots.JE_KLUD());

        // Middle items are stored column by column, three per column: column c, row r is item c *
        // 3 + r and shows sprite sem[c][r].
        for (int c = 0; c < 5; c++)
            for (int r = 0; r < 3; r++)
                Assert.Same(slots.item_sprites[SLOTS.sem[c][r]], slots.all_middle_item_objects[c * 3 + r].GetComponent<SpriteRenderer>().sprite);
        // 3990 is the 4000 starting coins less the tier-1 bet of 10.
        Assert.Equal(3990 + vyhra, PlayerPrefs.GetInt("money"));
        Assert.Equal("$ " + (3990 + vyhra), HRA.Text("txt_money"));
        Assert.Equal(vyhra, PlayerPrefs.GetInt("QUEST_PROGRESS_36"));
        Assert.Contains("item_step_1", HRA.Na<AudioSource>("SOUND_MANAGER").played);
    }

    [Fact]
    public void Saved_fast_mode_stops_the_reels_sooner()
    {
        foreach (var (fast_mode, moving) in new[] { (1, false), (0, true) })
        {
            HRA.Spusti();
            PlayerPrefs.SetInt("fast_mode", fast_mode);
            SLOTS slots = HRA.Spusti(novy_hrac: false);
            HRA.Mriezka("5 6 7 8 9", "2 3 4 5 6", "1 1 1 2 3");
            SLOTS.spinning_in_progress = true;
            Engine.Frames(8);
            // After eight frames, the first reel has stopped only in fast mode.
            Assert.Equal(moving, slots.line_moving[0]);
        }
    }

    [Fact]
    public void Multipliers_of_the_item_layers_win_multiplier_and_2x_wins_raise_the_payout()
    {
        SLOTS slots = HRA.Spusti();
        HRA.Mriezka("5 6 7 8 9", "2 3 4 5 6", "1 1 1 1 1");
        SPIN_STRATEGY_OLD.DEFAULT_WORLDS_check_whole_matrix_wins();
        Vrstva(slots, 0, "pred", slots.symbol_front_3x);
        Vrstva(slots, 3, "za", slots.symbol_front_frames_gold);
        Vrstva(slots, 6, "pred", slots.symbol_front_line_A);
        SLOTS.WIN_MULTIPLIER = 2;
        PlayerPrefs.SetInt("2X WINS COUNTER", 1);
        SLOTS.spinning_in_progress = SLOTS.resolve_rewards = true;
        HRA.Kym(() => slots.JE_KLUD());

        // Shares of 12 / 5 = 2: x3, x4, x0, x1, x1, each doubled by WIN_MULTIPLIER and credited twice
        // under 2X WINS, the items after the first doubled once more.
        Assert.Equal(4000 + 24 + 64 + 0 + 16 + 16, PlayerPrefs.GetInt("money"));
        // Quest 35 gets the amounts before the 2X WINS doubling: 12 + 32 + 0 + 8 + 8 = 60, half of
        // the 120 added to money.
        Assert.Equal(12 + 32 + 0 + 8 + 8, PlayerPrefs.GetInt("QUEST_PROGRESS_35"));
        Assert.Equal(2, HRA.Na<AudioSource>("SOUND_MANAGER").played.Count(n => n.StartsWith("multiplier")));
    }

    /// <summary>
    /// Switches on the named child layer of one middle item, which the scene creates disabled, and
    /// sets its sprite.
    /// </summary>
    static void Vrstva(SLOTS slots, int item, string vrstva, Sprite sprite)
    {
        SpriteRenderer renderer = slots.all_middle_item_objects[item].transform.Find(vrstva).GetComponent<SpriteRenderer>();
        renderer.enabled = true;
        renderer.sprite = sprite;
    }

    [Fact]
    public void After_the_payout_each_win_line_is_shown_in_turn_while_calm()
    {
        SLOTS slots = HRA.Spusti();
        HRA.Do_hry();
        HRA.Mriezka("8 9 3 0 2", "3 3 6 3 5", "1 1 1 1 1");
        SPIN_STRATEGY_OLD.DEFAULT_WORLDS_check_whole_matrix_wins();
        SLOTS.spinning_in_progress = SLOTS.resolve_rewards = true;
        HRA.Kym(() => slots.JE_KLUD());

        // The grid gives two win lines, of 5 and 4 items. The first shown has 5 marks and 4 line
        // objects, one fewer than its items, and 0.8 s later the second shows 4 and 3.
        Assert.Equal(new[] { 5, 4 }, SLOTS.saved_last_generic_lines.Select(line => line.Count));
        Assert.Equal(new[] { 5, 4 }, Ciary(slots));
        HRA.Sekundy(0.8f);
        Assert.Equal(new[] { 4, 3 }, Ciary(slots));
        Assert.All(GameObject.FindGameObjectsWithTag("mark"), mark => Assert.Equal(slots.line_color, mark.GetComponent<SpriteRenderer>().color));

        // A new spin removes every mark, line and item showoff.
        HRA.Klikni("button_spin");
        Engine.Frame();
        Assert.Empty(GameObject.FindGameObjectsWithTag("mark"));
        Assert.Empty(slots.line_objects);
        Assert.DoesNotContain(slots.vsetky_itemove_objekty_na_scene, item => item.GetComponent<item_showoff>().enabled);
        Assert.Empty(SLOTS.item_showoff_list);
    }

    /// <summary>The marks and the lines that the line cycling shows now.</summary>
    static int[] Ciary(SLOTS slots) => new[] { GameObject.FindGameObjectsWithTag("mark").Length, slots.line_objects.Count };

    [Fact]
    public void Line_colours_collector_marks_and_the_saved_lines_reset()
    {
        SLOTS slots = HRA.Spusti();
        for (int i = 0; i < 20; i++)
        {
            // Each colour has exactly one channel under 1, at most 224/255, and the other two at
            // 1.
            slots.nastav_random_farby_linii();
            float[] kanaly = { slots.line_color.r, slots.line_color.g, slots.line_color.b };
            Assert.Single(kanaly, k => k < 1);
            Assert.All(kanaly, k => Assert.True(k == 1 || k <= 224 / 255f));
        }

        SLOTS.saved_last_generic_lines.Add(slots.all_middle_item_objects.Take(3).ToList());
        // Collector mode is static, so it is switched back at once; while it is on, the line shows
        // 3 marks and no line objects.
        SPIN_STRATEGY_REELS.collector_mod_hry = true;
        slots.cycle_last_generic_winlines();
        SPIN_STRATEGY_REELS.collector_mod_hry = false;
        Assert.Equal(new[] { 3, 0 }, Ciary(slots));

        // After the reset no saved line is left to show.
        slots.saved_last_generic_lines_RESET();
        slots.cycle_last_generic_winlines();
        Assert.Equal(new[] { 0, 0 }, Ciary(slots));
    }
}
