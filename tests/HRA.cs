using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the README's start does, with the static values of a new process.</summary>
static class HRA
{
    public static SLOTS Spusti(bool novy_hrac = true, int seed = 1)
    {
        if (novy_hrac) PlayerPrefs.DeleteAll();
        UnityEngine.Random.InitState(seed);
        SLOTS.SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE = SLOTS.SANCA_ZE_MOD_ML_EXTRA_SA_REROLLNE = 50;
        SLOTS.WIN_MULTIPLIER = 1;
        SLOTS.extra_luck2 = SLOTS.extra_luck3 = 0;
        SLOTS.resolve_rewards = SLOTS.CHEAT_LUCK = false;
        SCENE.Load();
        return ALL.SLOTS_LINK;
    }

    public static void Klikni(string name) => GameObject.Find(name).SendMessage("OnMouseDown");

    /// <summary>Runs frames until the condition holds, at most for the given seconds.</summary>
    public static void Kym(Func<bool> podmienka, float sekundy = 60)
    {
        for (float t = 0; t < sekundy && !podmienka(); t += 1 / 60f) Engine.Frame();
        Assert.True(podmienka());
    }

    public static void Sekundy(float sekundy) => Engine.Frames((int)(sekundy * 60));

    /// <summary>Leaves the title once presses are taken again.</summary>
    public static void Do_hry()
    {
        Kym(() => Button.min_time_to_press_any_button_again == 0);
        Klikni("tittle_screen");
    }

    /// <summary>Sets SLOTS.sem from three rows, the top one first, each listing columns 0..4.</summary>
    public static void Mriezka(string top, string middle, string bottom)
    {
        string[][] rows = { bottom.Split(' '), middle.Split(' '), top.Split(' ') };
        SLOTS.sem = Enumerable.Range(0, 7).Select(c => Enumerable.Range(0, 5).Select(r => c < 5 && r < 3 ? int.Parse(rows[r][c]) : 0).ToList()).ToList();
    }

    public static string Text(string name) => GameObject.Find(name).GetComponent<TextMesh>().text;

    public static T Na<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
}
