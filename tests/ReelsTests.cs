/*
 * Checks how reels are laid out per world: a world is stored in PlayerPrefs before a later
 * HRA.Spusti, or passed to SPIN_STRATEGY_REELS.REELS_ENABLED_by_world. The test then reads the
 * reel count, the collector and mixage flags, and the local x of each slot_line object, which it
 * finds by name.
 */
using UnityEngine;
using Xunit;

public class ReelsTests
{
    /// <summary>
    /// Reels are numbered from 1. This reads localPosition, so the x is relative to the line's
    /// parent.
    /// </summary>
    static float X(int reel) => GameObject.Find("slot_line_" + reel).transform.localPosition.x;

    [Fact]
    public void Launch_lays_the_reels_out_for_the_saved_world()
    {
        SLOTS slots = HRA.Spusti();
        PlayerPrefs.SetInt("world", 30);
        // The world is written between the two runs, so the second run, with novy_hrac false,
        // reads the stored 30.
        slots = HRA.Spusti(novy_hrac: false);

        Assert.Equal(6, SPIN_STRATEGY_REELS.current_reels_used);
        Assert.True(SPIN_STRATEGY_REELS.collector_mod_hry);
        Assert.Equal(5.17f, slots.all_middle_item_objects[15].transform.position.x);
        // Reel 7 is past the 6 reels in use, so it follows the reel + 11 rule checked below: 7 +
        // 11 = 18.
        Assert.Equal(18, X(7));
    }

    [Fact]
    public void Each_world_gets_its_reel_count_mode_and_positions()
    {
        HRA.Spusti();
        foreach (var (world, reels, collector, first, last) in new[] { (26, 3, false, 0.05f, 2.97f), (27, 4, false, -0.68f, 3.75f), (0, 5, false, -1.4f, 4.41f), (33, 7, true, -2.13f, 5.2200003f) })
        {
            SPIN_STRATEGY_REELS.REELS_ENABLED_by_world(world);
            Assert.Equal(reels, SPIN_STRATEGY_REELS.current_reels_used);
            Assert.Equal(collector, SPIN_STRATEGY_REELS.collector_mod_hry);
            Assert.Equal(!collector, SPIN_STRATEGY_REELS.mixage_mod_hry);
            Assert.Equal((first, last), (X(1), X(reels)));
            for (int reel = reels + 1; reel <= 7; reel++) Assert.Equal(reel + 11, X(reel));
            Assert.Equal(last, SPIN_STRATEGY_REELS.get_x_from_column(reels));
            // get_x_from_column gives the last used reel's x, but 0 one column past it.
            Assert.Equal(0, SPIN_STRATEGY_REELS.get_x_from_column(reels + 1));
        }
        Assert.Equal(0, SPIN_STRATEGY_REELS.get_y_from_row(4));
    }
}
