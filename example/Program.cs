// The host's part for a short game: loads the scene stand-in, runs the engine's frames, clicks the
// title and then the spin button a few times, and prints what the screen shows. PlayerPrefs are
// saved at the end, as Unity does on quit, so the next run is the game's next launch.
using System;
using System.Linq;
using UnityEngine;

SCENE.Load();
Until(() => Button.min_time_to_press_any_button_again == 0);
Show("started");

Click("tittle_screen");
for (int spin = 1; spin <= 3; spin++)
{
    Click("button_spin");
    Until(() => ALL.SLOTS_LINK.JE_KLUD());
    Console.WriteLine($"spin {spin}:");
    for (int row = 2; row >= 0; row--)
        Console.WriteLine("  " + string.Join(" ", Enumerable.Range(0, SPIN_STRATEGY_REELS.current_reels_used).Select(column => SLOTS.sem[column][row])));
    Show($"  wins {SLOTS.next_winnings.Count},");
}
PlayerPrefs.Save();

static void Click(string name) => GameObject.Find(name).SendMessage("OnMouseDown");

static void Until(Func<bool> calm)
{
    for (int i = 0; i < 3000 && !calm(); i++) Engine.Frame();
}

static void Show(string what) => Console.WriteLine($"{what} level {Text("txt_level")}, money {Text("txt_money")}, bet {Text("txt_total_bet")}");

static string Text(string name) => GameObject.Find(name).GetComponent<TextMesh>().text;
