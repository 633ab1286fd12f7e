/*
 * Pays out a winning line one symbol per call, placing a marker, checking the symbol's multiplier
 * sprite and starting its show-off, and also picks, readies and shows interstitial or rewarded
 * ads. fx_delayed reads the current win at win_index from next_winnings_items_list,
 * next_winnings_items_list_rows and next_winnings_money, then advances win_fx_microdelay_index, so
 * callers must keep both indexes in range. The ad methods check SLOTS.ad and Unity Ads readiness,
 * show one, then call Priprav_inter_reklamu to load the next. Shared scratch fields on ALL and
 * PlayerPrefs keys carry values between steps.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using TMPro;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

public partial class SLOTS: MonoBehaviour
{

	// zobrazy vypocitany nasobok vyhry symboly
	public void fx_delayed()
	{
		// na zaciatku prvej vyhry nastavi random farby linii
		if (SPIN_STRATEGY_REELS.collector_mod_hry == false)
		{
			// Runs once, only for win_index 0 and only when DE_fx_delayed_counter + 1 equals the
			// item count of that win.
			if (win_index == 0 && DE_fx_delayed_counter + 1 == next_winnings_items_list[win_index].Count)
			{
				nastav_random_farby_linii();  
				blackni_vsetky_itemy_na_scene();
			}
		}



		// Integer division splits the win evenly and drops the remainder: 100 coins over 3 items
		// gives 33 each, so the leftover 1 is not in any share.
		int money_for_one_item = next_winnings_money[win_index] / next_winnings_items_list[win_index].Count;

		// ak sa nasobol symbol tak sa zmeni vyhra a zvukovak
		int final_render_index = win_fx_microdelay_index * 3 + next_winnings_items_list_rows[win_index][win_fx_microdelay_index];
		if (SPIN_STRATEGY_REELS.collector_mod_hry == false)
		{
			// final_render_index is column * 3 + row, so column 2, row 1 picks object 7.
			// Multipliers are checked only if that object's 'pred' or 'za' sprite is shown.
			if (all_middle_item_objects[final_render_index].transform.Find("pred").GetComponent<SpriteRenderer>().enabled ||
				all_middle_item_objects[final_render_index].transform.Find("za").GetComponent<SpriteRenderer>().enabled)
			{
				all_middle_item_objects[final_render_index].transform.Find("pred").GetComponent<SpriteRenderer>().color = Color.white;

				// Keeps the unmultiplied share so the check after the chain can tell whether a
				// multiplier changed it.
				ALL.pom_int17 = money_for_one_item;
				// The chain stops at the first match, and some cases test 'pred' while others test
				// 'za', so order decides which applies. Factors run from 2 to 5, and
				// symbol_front_line_A sets the share to 0.
				if (all_middle_item_objects[final_render_index].transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_2x)
				{ money_for_one_item = money_for_one_item * 2; }
				else if (all_middle_item_objects[final_render_index].transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_3x)
				{ money_for_one_item = money_for_one_item * 3; }
				else if (all_middle_item_objects[final_render_index].transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_4x)
				{ money_for_one_item = money_for_one_item * 4; }
				else if (all_middle_item_objects[final_render_index].transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_5x)
				{ money_for_one_item = money_for_one_item * 5; }
				else if (all_middle_item_objects[final_render_index].transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_150p)
				{   // 2x
					money_for_one_item = money_for_one_item * 2;
				}
				else if (all_middle_item_objects[final_render_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_250p)
				{   // 3x
					money_for_one_item = money_for_one_item * 3;
				}
				else if (all_middle_item_objects[final_render_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_bombed)
				{   // 4x
					money_for_one_item = money_for_one_item * 4;
				}
				else if (all_middle_item_objects[final_render_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_frames_bronze)
				{   // 2x
					money_for_one_item = money_for_one_item * 2;
				}
				else if (all_middle_item_objects[final_render_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_frames_silver)
				{   // 3x
					money_for_one_item = money_for_one_item * 3;
				}
				else if (all_middle_item_objects[final_render_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_frames_gold)
				{   // 4x
					money_for_one_item = money_for_one_item * 4;
				}
				else if (all_middle_item_objects[final_render_index].transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_frozen)
				{   // 4x
					money_for_one_item = money_for_one_item * 4;
				}
				else if (all_middle_item_objects[final_render_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_jantar)
				{   // 3x
					money_for_one_item = money_for_one_item * 3;
				}
				else if (all_middle_item_objects[final_render_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_line_1)
				{   // 2x
					money_for_one_item = money_for_one_item * 2;
				}
				else if (all_middle_item_objects[final_render_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_line_2)
				{   // 2x
					money_for_one_item = money_for_one_item * 2;
				}
				else if (all_middle_item_objects[final_render_index].transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_line_A)
				{   // 0x
					money_for_one_item = money_for_one_item * 0;
				}
				else if (all_middle_item_objects[final_render_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_line_B)
				{   // 2x
					money_for_one_item = money_for_one_item * 2;
				}
				else if (all_middle_item_objects[final_render_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_line_C)
				{   // 2x
					money_for_one_item = money_for_one_item * 2;
				}
				else if (all_middle_item_objects[final_render_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_magic)
				{   // 2x
					money_for_one_item = money_for_one_item * 2;
				}
				else if (all_middle_item_objects[final_render_index].transform.Find("za").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.symbol_front_pinky)
				{   // 2x
					money_for_one_item = money_for_one_item * 2;
				}


				// Silent when no sprite matched or the share became 0.
				if (ALL.pom_int17 != money_for_one_item && money_for_one_item > 0)
				{
					SOUND_MANAGER.play_random_multiplier_sound();
				}
			}
		}


		if (ZARAZKOVANIE == false)
		{
			// Vertical offset for the marker: -0.15 normally, -0.07 when ZARAZKOVANIE is true.
			ALL.pom_float4 = -0.15f;
		}
		if (ZARAZKOVANIE == true)
		{
			ALL.pom_float4 = -0.07f;
		}
		// World position is x = -4.98 + column * 2.305, y = -2.0 + offset + row * 2.27; column 1,
		// row 2, offset -0.15 gives (-2.675, 2.39). The x is replaced after parenting.
		pom_obj = Instantiate(mark_prefab, new Vector3(-4.9799995f +
			next_winnings_items_list[win_index][win_fx_microdelay_index] * 2.305f, -2.0f +
				ALL.pom_float4 +
			next_winnings_items_list_rows[win_index][win_fx_microdelay_index] * 2.27f, 0.5f), new Quaternion());

		if (SPIN_STRATEGY_REELS.collector_mod_hry == false)
		{
			// Lines are drawn from every object currently tagged "mark".
			show_GENERIC_LINES(new System.Collections.Generic.List<GameObject>(GameObject.FindGameObjectsWithTag("mark")));
		}
		// Setting parent keeps the world position, so the local y read next is the converted one;
		// x is then taken from get_x_from_column with a 1-based column.
		pom_obj.transform.parent = GameObject.Find("SLOT_MACHINE").transform;
		pom_obj.transform.localPosition = ALL.newVector3(-0.02f + SPIN_STRATEGY_REELS.get_x_from_column(SLOTS.next_winnings_items_list[win_index][win_fx_microdelay_index] + 1),
			pom_obj.transform.localPosition.y + 0.1f, pom_obj.transform.localPosition.z);

        pom_obj.GetComponent<SpriteRenderer>().color = line_color;


		// svetlo na lajny zapne
		for (int kk = 0; kk < last_item_objects.Count; kk++)
		{
			// Resets all last_item_objects to white before the new show-off item is chosen.
			last_item_objects[kk].GetComponent<SpriteRenderer>().color = Color.white;
		}

		float column = next_winnings_items_list[win_index][win_fx_microdelay_index] + 1; // napr 3 column
		float row = pom_obj.transform.localPosition.y; // napr. -1.31421
		// Row is recovered from the marker's local y: above 0.37 gives 2, below -1.23 gives 0,
		// anything between gives 1.
		if (row > 0.37f)
		{ // show off je hore
			row = 2;
		}
		else if (row < -1.23f)
		{  // show off je dole
			row = 0;
		}
		else
		{ // show off je v strede
			row = 1;
		}

		// The +1 and -1 cancel, leaving (column - 1) * 3 + row; column 3, row 1 gives 7.
		ALL.pom_int20 = (int)(1 + (column - 1) * 3 + row) - 1;

		// pridat do itemov fx aby plesali
		ALL.pom_obj = all_middle_item_objects[ALL.pom_int20];
		SLOTS.item_showoff_list.Add(ALL.pom_obj);
		// saved_last_generic_lines must already hold a list at win_index.
		SLOTS.saved_last_generic_lines[win_index].Add(ALL.pom_obj);

		// Sets item_showoff back to state 0 with auto_increase_timer 1.
		ALL.pom_obj.GetComponent<item_showoff>().enabled = true;
		ALL.pom_obj.GetComponent<item_showoff>().state = 0;
		ALL.pom_obj.GetComponent<item_showoff>().auto_increase_timer = 1;
		ALL.pom_obj.GetComponent<SpriteRenderer>().color = Color.white;

		ALL.pom_obj.transform.Find("za").GetComponent<SpriteRenderer>().color = Color.white;
		ALL.pom_obj.transform.Find("pred").GetComponent<SpriteRenderer>().color = Color.white;


		// The next call handles the next item of the same win; resetting it and moving win_index
		// is left to callers.
		win_fx_microdelay_index++;

		// The flag was set by the previous call, so this share doubles when the previous payout
		// found a positive "2X WINS COUNTER".
		if(double_win_triggered == true)
        {
			money_for_one_item *= 2;
		}


		// While megawin_money_pred_award is true, this share is not added to money, the running
		// total or quests.
		if(megawin_money_pred_award == false)
        {
            // The paid amount is cast to int, so fractions are cut: WIN_MULTIPLIER 1.5 on 33 pays
            // 49.
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (int)(SLOTS.WIN_MULTIPLIER * money_for_one_item));
			refresh_money();

            // The timer restarts at 200 for each item, while the total keeps adding.
            post_refresh_total_win_timer = 200;
            post_refresh_total_win_hodnota += (int)(SLOTS.WIN_MULTIPLIER * money_for_one_item);

            // With a positive counter and a positive running total the same amount is credited a
            // second time; the counter is not decreased here.
            if (PlayerPrefs.GetInt("2X WINS COUNTER") > 0 && post_refresh_total_win_hodnota > 0)
			{
				PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (int)(SLOTS.WIN_MULTIPLIER * money_for_one_item));
				double_win_triggered = true;
			}
			else
            {
				double_win_triggered = false;
			}

            // tick all top pay quests
            QUESTS_MANAGER.tick_quest_index(35, (int)(SLOTS.WIN_MULTIPLIER * money_for_one_item));
            // Quests 35, 36 and 37 all receive the same paid amount.
            QUESTS_MANAGER.tick_quest_index(36, (int)(SLOTS.WIN_MULTIPLIER * money_for_one_item));
            QUESTS_MANAGER.tick_quest_index(37, (int)(SLOTS.WIN_MULTIPLIER * money_for_one_item));
        }

		// pokial sa nejedna o collector mod hry, tak sa zapina zvuk winu item
		if (SPIN_STRATEGY_REELS.collector_mod_hry == false)
		{
			// The stored index must be within zvuky_postupne_itemy.
			UnityEngine.Object[] list_sounds = GameObject.FindObjectOfType<SOUND_MANAGER>().zvuky_postupne_itemy;
			SOUND_MANAGER.play_sound(list_sounds[PlayerPrefs.GetInt("zvuk_posun_konkretny")].name, 0.7f);
		}
	}


	// final destroy vyhra
	public void destroy_reward()
	{
		// DestroyImmediate removes the markers at once, so a later tag search in the same frame no
		// longer finds them.
		GameObject[] list_destroyed_reward = GameObject.FindGameObjectsWithTag("mark");
		for (int i = 0; i < list_destroyed_reward.Length; i++)
		{
			DestroyImmediate(list_destroyed_reward[i]);
		}
	}


	/// <summary>
	/// Goes through the ALL.SLOTS_LINK instance, which must be set.
	/// </summary>
	public static void Priprav_inter_reklamu()
	{
		print("Priprav_inter_reklamu");
		ALL.SLOTS_LINK.LOADNI_REKLAMU_KRATKU();
	}

	/// <summary>
	/// Only Unity Ads readiness counts here; when it is not ready and priprav_reklamu is true, a
	/// load is started and false is returned for this call.
	/// </summary>
	public static bool je_BIG_inter_reklama_ready(bool priprav_reklamu = true)
	{
		if (Advertisement.IsReady())
		{
			return true;
		}

		if (priprav_reklamu == true)
		{
			Priprav_inter_reklamu();
		}
		return false;
	}

	/// <summary>
	/// Either source being ready is enough.
	/// </summary>
	public static bool je_inter_reklama_ready(bool priprav_reklamu = true)
	{
		if (SLOTS.ad.isInterstitialReady() || Advertisement.IsReady())
		{
			return true;
		}

		if (priprav_reklamu == true)
		{
			Priprav_inter_reklamu();
		}
		return false;
	}

	public static void GA_POZRETA_REKLAMA_VELKA()
	{
		// A missing key reads as 0, so the first call stores 1.
		PlayerPrefs.SetInt("GA_POZRETA_REKLAMA_VELKA", PlayerPrefs.GetInt("GA_POZRETA_REKLAMA_VELKA") + 1);
	}
	public static void GA_POZRETA_REKLAMA_MALA()
	{
		PlayerPrefs.SetInt("GA_POZRETA_REKLAMA_MALA", PlayerPrefs.GetInt("GA_POZRETA_REKLAMA_MALA") + 1);
	}
	
	public static void Zobraz_inter_reklamu(bool big_adv_priorita = false)
	{
		// Nothing is shown while STATISTIKA is enabled; the other two show methods repeat this
		// guard.
		if (GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled)
		{
			return;
		}

		// Integer Range excludes the max, so CHEAT_SPINS is 5 to 9, set even if no ad turns out
		// ready.
		SLOTS.CHEAT_SPINS = UnityEngine.Random.Range(5, 10);


		// The long path has a 75% chance; with big_adv_priorita a second roll takes 90% of the
		// other 25%, giving 97.5%.
		if (UnityEngine.Random.Range(0, 100) < 75 || (big_adv_priorita == true && UnityEngine.Random.Range(0, 100) < 90))
		{
			Zobraz_inter_reklamu_DLHU();
		}
		else
		{
			Zobraz_inter_reklamu_KRATKU();
		}
	}


	public static void Zobraz_inter_reklamu_KRATKU()
	{
		print("Zobraz_inter_reklamu_KRATKU");
		if (GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled)
		{
			return;
		}

		// If the interstitial is not ready, adv_loading_symbol_timer is set to 1 and only a load
		// is started.
		if (SLOTS.ad.isInterstitialReady())
		{
			SLOTS.ad.showInterstitial();
			Priprav_inter_reklamu();

			SLOTS.GA_POZRETA_REKLAMA_MALA();
		}
		else
		{
			adv_loading_symbol_timer = 1;


			Priprav_inter_reklamu();
		}


		// CHEAT_LUCK becomes true with 60% chance whether or not an ad was shown; it is never set
		// false here.
		if (UnityEngine.Random.Range(0, 100) < 60)
		{
			CHEAT_LUCK = true;
		}
	}


	public static void Zobraz_inter_reklamu_DLHU()
	{
		print("Zobraz_inter_reklamu_DLHU");

		if (GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled)
		{
			return;
		}

		// pom_int6 marks Unity Ads ready and pom_int7 marks the SLOTS.ad interstitial ready.
		ALL.pom_int6 = 0;
		if (Advertisement.IsReady())
		{
			ALL.pom_int6 = 1;
		}
		ALL.pom_int7 = 0;
		if (SLOTS.ad.isInterstitialReady())
		{
			ALL.pom_int7 = 1;
		}

		if (ALL.pom_int6 == 1 && ALL.pom_int7 == 1)
		{
			// With both ready, the "rewardedVideo" placement has an 80% chance and the
			// interstitial 20%; this video branch starts no new load.
			if (UnityEngine.Random.Range(0, 100) < 80)
			{
				ShowOptions options = new ShowOptions();
				Advertisement.Show("rewardedVideo", options);
			}
			else
			{
				SLOTS.ad.showInterstitial();
				Priprav_inter_reklamu();
			}

		}
		else if (ALL.pom_int6 == 1)
		{
			ShowOptions options = new ShowOptions();
			Advertisement.Show("rewardedVideo", options);
			Priprav_inter_reklamu();
		}
		else if (ALL.pom_int7 == 1)
		{
			SLOTS.ad.showInterstitial();
			Priprav_inter_reklamu();
		}


		// The counter rises once per call whenever either source was ready.
		if (ALL.pom_int6 == 1 || ALL.pom_int7 == 1)
		{
			SLOTS.GA_POZRETA_REKLAMA_VELKA();
		}
	}


	public void reklama_hide_banner()
	{
	}


	// TEST ADS
	public static void test_unityadsreklamy()
	{
		// Shows the placement directly, with no readiness check and no counter.
		ShowOptions options = new ShowOptions();
		Advertisement.Show("rewardedVideo", options);
	}




	public void check_bonus_and_open_if_new()
	{
		// Runs only with the title screen collider enabled and the other four screens at
		// scale_by_state 0.
		if (GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled &&
			GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state == 0 &&
			GameObject.Find("options_screen").GetComponent<scale_by_state>().state == 0 &&
			GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state == 0 &&
			GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state == 0)
		{
			// vsetky tri overi
			GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().tick();
			// Each checker is ticked before ready_to_action is read, so the flags reflect this
			// tick.
			GameObject.Find("level_up").GetComponent<DateTime_CHECKER>().tick();
			GameObject.Find("hourly_bonus").GetComponent<DateTime_CHECKER>().tick();

			if( GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().ready_to_action == true ||
                                                         GameObject.Find("level_up").GetComponent<DateTime_CHECKER>().ready_to_action == true ||
                                                         GameObject.Find("hourly_bonus").GetComponent<DateTime_CHECKER>().ready_to_action == true)
			{
				// Opens only after more than 30 spins, setting the button delay to 50 first.
				if (PlayerPrefs.GetInt("spin_counter") > 30)
				{
					Button.min_time_to_press_any_button_again = 50;
					Button.open_bonus_screen();
				}
			}
		}
	}

}
