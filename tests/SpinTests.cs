/*
 * Drives spin logic through static SLOTS state. A grid is placed with HRA.Mriezka or generated by
 * SPIN_STRATEGY_OLD. DEFAULT_WORLDS_check_whole_matrix_wins then fills the parallel lists
 * next_winnings_items_list_rows, next_winnings_items_list and next_winnings_money, read at the
 * same index. F-keys are fed through the Input.pressed and Input.held sets, which are cleared
 * right after use so later calls see no key.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SpinTests
{
    [Fact]
    public void Spin_press_with_F2_held_wins_on_the_bottom_row()
    {
        HRA.Spusti();
        HRA.Do_hry();
        Input.held.Add(KeyCode.F2);
        HRA.Klikni("button_spin");
        Input.held.Clear();

        // sem holds one array per column, so column[0] is row 0 of each column.
        Assert.All(SLOTS.sem, column => Assert.Equal(1, column[0]));
        int index = SLOTS.next_winnings_items_list_rows.FindIndex(rows => rows.SequenceEqual(new[] { 0, 0, 0, 0, 0 }));
        Assert.Equal(12, SLOTS.next_winnings_money[index]);
        // vyherny_pomer is best_result_so_far divided by 10 and rounded to two decimals; a best of
        // 12 would give 1.2.
        Assert.Equal(Mathf.Round(SLOTS.best_result_so_far / 10f * 100f) / 100f, SLOTS.vyherny_pomer);
    }

    [Fact]
    public void Wins_run_from_the_left_along_connected_paths_of_3_to_5_and_drop_their_shorter_parts()
    {
        HRA.Spusti();
        // Row 0 is the last string passed to Mriezka. In case one, row 0 is all 1 and pays 12 for
        // five. Case three pays 4 when the same run stops after three. Case two changes rows
        // between columns, taking rows 0, 1, 2, 1 over four columns, and finds a 3 at each step.
        var cases = new[]
        {
            (grid: new[] { "5 6 7 8 9", "2 3 4 5 6", "1 1 1 1 1" }, rows: new[] { 0, 0, 0, 0, 0 }, money: 12),
            (grid: new[] { "8 9 3 0 2", "7 3 6 3 1", "3 0 5 2 4" }, rows: new[] { 0, 1, 2, 1 }, money: 10),
            (grid: new[] { "5 6 7 8 9", "2 3 4 5 6", "1 1 1 2 3" }, rows: new[] { 0, 0, 0 }, money: 4),
        };
        foreach (var c in cases)
        {
            HRA.Mriezka(c.grid[0], c.grid[1], c.grid[2]);
            SPIN_STRATEGY_OLD.DEFAULT_WORLDS_check_whole_matrix_wins();
            // Assert.Single proves a five-long win is listed once, without its three- or four-long
            // prefixes.
            Assert.Equal(c.rows, Assert.Single(SLOTS.next_winnings_items_list_rows));
            // The matching item list holds column indices 0 to length - 1, so every win starts at
            // column 0.
            Assert.Equal(Enumerable.Range(0, c.rows.Length), SLOTS.next_winnings_items_list[0]);
            Assert.Equal(c.money, SLOTS.next_winnings_money[0]);
        }

        // The 2s at row 0 of column 0 and row 2 of columns 1 and 2 win nothing, so a path cannot
        // skip a row between columns.
        HRA.Mriezka("8 2 2 4 0", "7 3 6 1 1", "2 0 5 9 4");
        SPIN_STRATEGY_OLD.DEFAULT_WORLDS_check_whole_matrix_wins();
        Assert.Empty(SLOTS.next_winnings);

        SLOTS.set_bet(4);
        HRA.Mriezka("5 6 7 8 9", "2 3 4 5 6", "1 1 1 2 3");
        SPIN_STRATEGY_OLD.DEFAULT_WORLDS_check_whole_matrix_wins();
        // The same three-long run that paid 4 at the starting bet pays 40 at bet 4.
        Assert.Equal(40, SLOTS.next_winnings_money[0]);
        // Out-of-range arguments give 0: a negative first argument, or 2 as the second.
        Assert.Equal(0, SPIN_STRATEGY_OLD.DEFAULT_WORLDS_paytable_tabulka(-1, 5));
        Assert.Equal(0, SPIN_STRATEGY_OLD.DEFAULT_WORLDS_paytable_tabulka(9, 2));
        Assert.Equal(9, SPIN_STRATEGY_OLD.DEFAULT_WORLDS_paytable_tabulka(2, 4));
    }

    [Fact]
    public void A_winning_grid_can_be_rerolled_into_a_losing_one()
    {
        HRA.Spusti();
        // Raised luck and a reroll chance of 100 with no cheat spins make the generated grid get
        // rerolled, leaving no win and a best result of 0.
        SLOTS.extra_luck2 = 1000;
        SLOTS.SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE = 100;
        SLOTS.CHEAT_SPINS = 0;
        SPIN_STRATEGY_OLD.DEFAULT_WORLDS_start_spinning_proces2();

        Assert.Empty(SLOTS.next_winnings);
        Assert.Equal(0, SLOTS.best_result_so_far);
        // The rerolled grid alternates column by column between columns whose symbols are all
        // below 5 and columns that are not.
        for (int c = 0; c < 6; c++)
            Assert.NotEqual(SLOTS.sem[c].All(s => s < 5), SLOTS.sem[c + 1].All(s => s < 5));
    }

    [Fact]
    public void Boost_counters_count_down_and_2x_luck_reaches_the_next_grid()
    {
        HRA.Spusti();
        // A reroll chance of 0 keeps the grid as generated, so only the boost counters are under
        // test.
        SLOTS.SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE = 0;
        PlayerPrefs.SetInt("2X WINS COUNTER", 2);
        PlayerPrefs.SetInt("2X LUCK COUNTER", 2);
        SLOTS.extra_luck3 = 10;
        SPIN_STRATEGY_OLD.DEFAULT_WORLDS_start_spinning_proces2();

        // One spin lowers both stored counters from 2 to 1, shown in the action_visual texts. It
        // also sets extra_luck2 to 3 and the luck visual's goTo2 state to 1.
        Assert.Equal(14, SLOTS.CHEAT_SPINS);
        Assert.Equal("1", HRA.Text("action_visual_2X_WINS"));
        Assert.Equal("1", HRA.Text("action_visual_2X_LUCK"));
        Assert.Equal(1, HRA.Na<goTo2>("action_visual_2X_LUCK").state);
        Assert.Equal(3, SLOTS.extra_luck2);
        // Generating the next grid uses up part of extra_luck2.
        SPIN_STRATEGY_OLD.DEFAULT_WORLDS_generate_end_matrix();
        Assert.True(SLOTS.extra_luck2 < 3);

        // A second spin takes the luck counter to 0 and turns the visual's state back to 0.
        SPIN_STRATEGY_OLD.DEFAULT_WORLDS_start_spinning_proces2();
        Assert.Equal(0, PlayerPrefs.GetInt("2X LUCK COUNTER"));
        Assert.Equal(0, HRA.Na<goTo2>("action_visual_2X_LUCK").state);
    }

    [Fact]
    public void F1_to_F4_force_their_test_grids()
    {
        HRA.Spusti();
        // F1 is read as a one-frame press and fills every cell with 1.
        Input.pressed.Add(KeyCode.F1);
        SPIN_STRATEGY_OLD.DEFAULT_WORLDS_generate_end_matrix();
        Input.pressed.Clear();
        Assert.All(SLOTS.sem.SelectMany(c => c), s => Assert.Equal(1, s));

        // F3 is read while held, and its grid has a win on rows 1, 0, 1, 2, 1.
        Input.held.Add(KeyCode.F3);
        SPIN_STRATEGY_OLD.DEFAULT_WORLDS_generate_end_matrix();
        SPIN_STRATEGY_OLD.DEFAULT_WORLDS_check_whole_matrix_wins();
        Assert.Contains(SLOTS.next_winnings_items_list_rows, rows => rows.SequenceEqual(new[] { 1, 0, 1, 2, 1 }));
        Input.held.Clear();

        Input.held.Add(KeyCode.F4);
        // With ALL.timer at 0, F4 lists 0 to 9 repeating over 35 cells, column after column: 7
        // columns of 5.
        ALL.timer = 0;
        SPIN_STRATEGY_OLD.DEFAULT_WORLDS_generate_end_matrix();
        Input.held.Clear();
        Assert.Equal(Enumerable.Range(0, 35).Select(i => i % 10), SLOTS.sem.SelectMany(c => c));
    }
}
