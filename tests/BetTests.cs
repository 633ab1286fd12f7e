/*
 * Checks how the saved money maps to the minimum, middle and maximum bet tiers, what coin value
 * each tier has, and how setting the bet or the lines updates PlayerPrefs and the scene.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class BetTests
{
    [Fact]
    public void Bet_tiers_follow_the_money_and_the_low_balance_chain()
    {
        HRA.Spusti();
        // Each row is a balance and its expected tiers, which need not grow with money: 600 gives
        // 2, 5, 8 but 5999 gives 1, 4, 7.
        foreach (var (money, min, middle, maximum) in new[] { (19, 1, 1, 1), (600, 2, 5, 8), (5999, 1, 4, 7), (50000, 8, 11, 14), (1000000, 16, 19, 22) })
        {
            PlayerPrefs.SetInt("money", money);
            Assert.Equal((min, middle, maximum), (SLOTS.calculate_current_bet_min(), SLOTS.calculate_current_bet_middle(), SLOTS.calculate_current_bet_maximum()));
        }

        // SLOTS.drop is static, so it is set back to 1 for the other tests.
        SLOTS.drop = 2;
        PlayerPrefs.SetInt("money", 12000);
        Assert.Equal(9, SLOTS.calculate_current_bet_maximum());
        SLOTS.drop = 1;
    }

    [Fact]
    public void Bet_value_by_tier_and_an_unknown_tier()
    {
        Assert.Equal(10, SLOTS.get_bet_value_by_number(1));
        Assert.Equal(500000, SLOTS.get_bet_value_by_number(22));

        StringWriter vystup = new StringWriter();
        TextWriter povodny = Console.Out;
        // The message for an unknown tier goes to the console, so the output is captured to check
        // it and restored before asserting.
        Console.SetOut(vystup);
        int hodnota = SLOTS.get_bet_value_by_number(23);
        Console.SetOut(povodny);
        Assert.Equal(0, hodnota);
        Assert.Contains("23  chyba", vystup.ToString());
    }

    [Fact]
    public void Set_bet_shows_the_value_in_three_font_sizes_and_set_lines_closes_the_side_info()
    {
        SLOTS slots = HRA.Spusti();
        foreach (var (tier, text, size) in new[] { (1, "10", 190), (4, "100", 150), (16, "10000", 115) })
        {
            SLOTS.set_bet(tier);
            Assert.Equal(tier, PlayerPrefs.GetInt("bet"));
            Assert.Equal(text, HRA.Text("txt_total_bet"));
            Assert.Equal(size, HRA.Na<TextMesh>("txt_total_bet").fontSize);
        }

        // Opens the side line info; set_lines is expected to close it between 3.2 and 3.3 seconds
        // later.
        HRA.Na<scale_by_state>("lines_info_bocne").state = 1;
        slots.set_lines(10);
        Assert.Equal(10, PlayerPrefs.GetInt("lines"));
        HRA.Sekundy(3.2f);
        Assert.Equal(1, HRA.Na<scale_by_state>("lines_info_bocne").state);
        HRA.Sekundy(0.1f);
        Assert.Equal(0, HRA.Na<scale_by_state>("lines_info_bocne").state);
    }
}
