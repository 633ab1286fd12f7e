/*
 * Builds a random grid of symbols 0–9 in SLOTS.sem, seven outer lists of five entries, and scores
 * the first three entries of the first five outer lists as reel-by-row cells. A spin calls
 * DEFAULT_WORLDS_generate_end_matrix and then DEFAULT_WORLDS_check_whole_matrix_wins. The check
 * walks left-to-right paths and hands each candidate to DEFAULT_WORLDS_sequence_winnings, which
 * prices runs from the paytable and records them in four parallel SLOTS lists, dropping runs
 * already covered by stored ones. After scoring, a random roll can rerun the spin with
 * mega_nestastie set, which forces a grid with no wins. Static fields carry state between these
 * calls.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;



public class SPIN_STRATEGY_OLD : MonoBehaviour {

    /// <summary>
    /// The four symbols chosen for the current grid and the pool they were drawn from; each
    /// DEFAULT_WORLDS_generate_end_matrix call rebuilds both.
    /// </summary>
    private static List<int> itemovy_zoznam;
    private static List<int> itemovy_zoznam_full;
    private static int dominating_symbol_for_extra_luck;
    private static int pom1;
    private static int pom2;

    /// <summary>
    /// Set at the start of each full scan and read by DEFAULT_WORLDS_sequence_winnings, so the scan
    /// must run before any run is priced.
    /// </summary>
    private static int BET_MULTIPLIER;

    /// <summary>
    /// While true, DEFAULT_WORLDS_generate_end_matrix builds a grid in which no run can form; the
    /// reroll branch sets it around its recursive call.
    /// </summary>
    private static bool mega_nestastie = false;

    public static float LOCAL_WIN_MULTIPLIER = 0.38f;   // toto resi nasobic vyhier, aby aj 100 vyhier za spin nevysli, lebo CHEAT

    /// <summary>
    /// Reads row index_itemu, column pom_zhod (match count 0–5) of the six-wide table and scales it
    /// down, and the int cast truncates: symbol 0 with 3 matches gives 10 × 0.38 = 3.8 → 3, and
    /// symbol 9 with 5 matches gives 60 × 0.38 = 22.8 → 22.
    /// </summary>
    public static int DEFAULT_WORLDS_paytable_tabulka(int index_itemu, int pom_zhod) {
        if (index_itemu == -1) return 0;
        return (int)(DEFAULT_WORLDS_paytable_list[index_itemu * 6 + pom_zhod] * LOCAL_WIN_MULTIPLIER);
    }

    /// <summary>
    /// Base pay per symbol, one per paytable row in order 0–9. Static initializers run in textual
    /// order, so these and aa–cc must stay declared above DEFAULT_WORLDS_paytable_list, or the
    /// table would be filled with zeros.
    /// </summary>
    private static int xa = 10;
    private static int xb = 11;
    private static int xc = 12;
    private static int xd = 14;
    private static int xe = 15;
    private static int xf = 16;
    private static int xg = 17;
    private static int xh = 18;
    private static int xi = 19;
    private static int xj = 20;

    /// <summary>
    /// Multipliers for 3, 4 and 5 matches; counts 0–2 pay 0 in every row.
    /// </summary>
    private static int aa = 1;
    private static int bb = 2;
    private static int cc = 3;

    /// <summary>
    /// Six columns per symbol, indexed by match count; for example, the row for xc = 12 reads 0, 0,
    /// 0, 12, 24, 36.
    /// </summary>
    public static int[] DEFAULT_WORLDS_paytable_list =
    {
                    0 , 0 , 0 , xa*aa , xa*bb , xa*cc , // xa
                    0 , 0 , 0 , xb*aa , xb*bb , xb*cc , // xb
                    0 , 0 , 0 , xc*aa , xc*bb , xc*cc , // xc
                    0 , 0 , 0 , xd*aa , xd*bb , xd*cc , // xd
                    0 , 0 , 0 , xe*aa , xe*bb , xe*cc , // xe
                    0 , 0 , 0 , xf*aa , xf*bb , xf*cc , // xf
                    0 , 0 , 0 , xg*aa , xg*bb , xg*cc , // xg
                    0 , 0 , 0 , xh*aa , xh*bb , xh*cc , // xh
                    0 , 0 , 0 , xi*aa , xi*bb , xi*cc , // xi
                   0 , 0 , 0 , xj*aa , xj*bb , xj*cc //xj
                   };

    /// <summary>
    /// Runs one spin: scores a fresh grid, then either rerolls it through a recursive call or
    /// settles it, updating bonus counters and SLOTS.vyherny_pomer. Only the deepest call in a
    /// chain of rerolls reaches the settle branch, so the counters change once per top-level spin.
    /// </summary>
    public static void DEFAULT_WORLDS_start_spinning_proces2() {
        // VYGENERUJEME MATICU
        SLOTS.spinning_in_progress = true;
        SLOTS.resolve_rewards = true;
        SLOTS.rewarding_in_progress = false;

        // Starting at -1 lets the first pass always beat it, so sem_luck_bended is set even for a
        // zero win.
        SLOTS.best_result_so_far = -1;
        int vyhra_pokusu;
        // A single generate-and-score pass; its win is the sum of SLOTS.next_winnings_money.
        for (int i = 0; i < 1; i++) {
            DEFAULT_WORLDS_generate_end_matrix();
            DEFAULT_WORLDS_check_whole_matrix_wins();
            vyhra_pokusu = 0;
            for (int k = 0; k < SLOTS.next_winnings_money.Count; k++)
                vyhra_pokusu += SLOTS.next_winnings_money[k];
            if (SLOTS.best_result_so_far < vyhra_pokusu) {
                SLOTS.best_result_so_far = vyhra_pokusu;
                SLOTS.sem_luck_bended = SLOTS.sem;        // nastavyme najlepsi vysledok pre pripad, ze stastie zrusi megagenerovanie
            }
        }
        // ak bol najlepsi vysledok nenulovy a padne sanca, alebo su aktivne akcie, TAK KRIVIM STASTIE
        if (((SLOTS.best_result_so_far != 0) &&
             (UnityEngine.Random.Range(0, 100) < ((SLOTS.SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE) / UnityEngine.Mathf.Max(1, (float)SLOTS.CHEAT_SPINS / 3)))) ||
            (UnityEngine.Random.Range(0, 100) < ((UnityEngine.GameObject.Find("action_visual_2X_WINS").GetComponent<goTo2>().state / 3 + UnityEngine.GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state / 5 + UnityEngine.GameObject.Find("action_visual_FREE_SPINS").GetComponent<goTo2>().state) * 50))) {
            // extra luck
            mega_nestastie = true;
            // Reached when a winning grid passes a roll against SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE
            // divided by max(1, CHEAT_SPINS / 3): with 30 and CHEAT_SPINS 9 the limit is 30 / 3 =
            // 10, so Random.Range(0, 100) values 0–9 pass, and a CHEAT_SPINS of 3 or less leaves
            // the full chance. A second roll from the three action objects' states can reroll any
            // grid, and those objects must exist in the scene. The recursive grid scores zero, so
            // only the second roll can reroll it again.
            DEFAULT_WORLDS_start_spinning_proces2();
            // Cleared after the inner spin returns; nothing else runs at this level, because the
            // inner call already settled the spin.
            mega_nestastie = false;
        }
        else {
            // RESETUJEM CHEAT KONTROLKU ODPORU
            if (SLOTS.CHEAT_SPINS > 0) SLOTS.CHEAT_SPINS--;
            // 2x 
            if (UnityEngine.PlayerPrefs.GetInt("2X WINS COUNTER") > 0) {
                // Each settled spin uses one stored 2X WINS charge; PlayerPrefs keeps the counter
                // between sessions.
                UnityEngine.PlayerPrefs.SetInt("2X WINS COUNTER", UnityEngine.PlayerPrefs.GetInt("2X WINS COUNTER") -1);
                ALL.BUTTON_LINK.wins2x_popup_text();   // toto pisanko
            }                                        

            // LUCK
            if (UnityEngine.PlayerPrefs.GetInt("2X LUCK COUNTER") > 0) {
                // Uses one 2X LUCK charge and keeps its visual object's state at 1 while charges
                // remain, setting it to 0 on the last one. It then adds SLOTS.vypocet_stastia() to
                // extra_luck2, which raises the dominating symbol's chance on the next grid.
                UnityEngine.PlayerPrefs.SetInt("2X LUCK COUNTER", UnityEngine.PlayerPrefs.GetInt("2X LUCK COUNTER") -1);
                UnityEngine.GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state = 1;
                if (UnityEngine.PlayerPrefs.GetInt("2X LUCK COUNTER") == 0)
                    UnityEngine.GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state = 0;
                SLOTS.extra_luck2 += SLOTS.vypocet_stastia();
                ALL.BUTTON_LINK.luck2x_popup_text();    // POP UP TEXT
            }

            SLOTS.sem = SLOTS.sem_luck_bended;        // nastavyme najlepsi vysledok pre pripad, ze stastie zrusi megagenerovanie
            // Win ratio rounded to two decimals: WIN_MULTIPLIER × best_result_so_far ÷ the number
            // in txt_total_bet, × 100, rounded, ÷ 100. For example, 123.4 ÷ 100 = 1.234 → 123.4 →
            // 123 → 1.23. The text must parse as a float.
            SLOTS.vyherny_pomer = UnityEngine.Mathf.Round(SLOTS.WIN_MULTIPLIER * SLOTS.best_result_so_far / float.Parse(UnityEngine.GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text) * 100f) / 100f;
            // Rescores the restored grid so the four SLOTS result lists describe SLOTS.sem as it
            // now stands.
            DEFAULT_WORLDS_check_whole_matrix_wins();
            // ak bola vyhra tak vynuluj extra luck3
            if (SLOTS.best_result_so_far > 0) SLOTS.extra_luck3 = 0;
        }      

    }

    /// <summary>
    /// Fills a new SLOTS.sem cell by cell, and the first matching source decides each cell: F1
    /// pressed this frame; F2, F3 or F4 held; the no-win mode; an extra_luck2 draw; otherwise one
    /// of the four symbols picked for this grid.
    /// </summary>
    public static void DEFAULT_WORLDS_generate_end_matrix() {

        // Dominating symbol for extra luck
        dominating_symbol_for_extra_luck = UnityEngine.Random.Range(0, 10);

        // Either 0 or 1; in the no-win mode it decides whether even or odd outer lists draw from
        // 0–4.
        int prva_polovica = UnityEngine.Random.Range(0, 2);

        itemovy_zoznam_full = new List<int>();
        itemovy_zoznam = new List<int>();
        for (int i = 0; i < 10; i++) {
            itemovy_zoznam_full.Add(i);
        }
        // Draws four distinct symbols from 0–9 by removing each pick from the pool, so ordinary
        // cells use only these four, e.g. {7, 2, 9, 0}.
        while (itemovy_zoznam.Count < 4) {
            ALL.pom_int19 = UnityEngine.Random.Range(0, itemovy_zoznam_full.Count);
            itemovy_zoznam.Add(itemovy_zoznam_full[ALL.pom_int19]);
            itemovy_zoznam_full.RemoveAt(ALL.pom_int19);
        }

        // A fresh list replaces SLOTS.sem, so a grid already saved in sem_luck_bended keeps its
        // contents.
        SLOTS.sem = new List<List<int>>();
        for (int i = 0; i < 7; i++) {
            SLOTS.sem.Add(new List<int>());
            for (int k = 0; k < 5; k++) {
                // GetKeyDown is true only on the frame F1 goes down, and then every cell gets 1;
                // F2–F4 act while held. F2 puts 1 in the first entry of each outer list. F3 places
                // 1s along a zigzag through the first five lists. Both fill other cells with 2–9,
                // so no other 1 appears.
                if (UnityEngine.Input.GetKeyDown(KeyCode.F1)) {
                    SLOTS.sem[i].Add(1);
                }
                else if (UnityEngine.Input.GetKey(KeyCode.F2)) {
                    // LEFT WIN
                    if (k == 0)
                        SLOTS.sem[i].Add(1);
                    else
                        SLOTS.sem[i].Add(UnityEngine.Random.Range(2, 10));
                }
                else if (UnityEngine.Input.GetKey(KeyCode.F3)) {
                    // MIDDLE WIN
                    if (((k == 1) && ((i == 0) || (i == 2) || (i == 4))))
                        SLOTS.sem[i].Add(1);
                    else if ((k == 0) && (i == 1))
                        SLOTS.sem[i].Add(1);
                    else if ((k == 2) && (i == 3))
                        SLOTS.sem[i].Add(1);
                    else
                        SLOTS.sem[i].Add(UnityEngine.Random.Range(2, 10));

                }
                else if (UnityEngine.Input.GetKey(KeyCode.F4)) {
                    // Fills cells in order with ALL.timer mod 10, advancing the timer per cell, so
                    // consecutive cells count upward.
                    SLOTS.sem[i].Add(( int)ALL.timer%10);
                    ALL.timer++;
                }
                else if (mega_nestastie == true) {
                    // Neighbouring outer lists draw from disjoint halves, 0..4 and 5..9, so a run
                    // across three neighbouring lists can never match. prva_polovica picks which half
                    // comes first.
                    if ((i + prva_polovica) % 2 == 0)
                        SLOTS.sem[i].Add(UnityEngine.Random.Range(0, 5));
                    else
                        SLOTS.sem[i].Add(UnityEngine.Random.Range(5, 10));
                }
                else if (SLOTS.extra_luck2 > 0 && UnityEngine.Random.Range(0, 100) < (10 + SLOTS.extra_luck2 * 5)) {
                    // Each hit spends one extra_luck2 point and places this grid's dominating
                    // symbol. The per-cell chance is 10 + 5 × extra_luck2 percent (4 points give
                    // 30%), and it falls as points are spent.
                    SLOTS.extra_luck2--;
                    SLOTS.sem[i].Add(dominating_symbol_for_extra_luck);
                }
                else {
                    SLOTS.sem[i].Add(itemovy_zoznam[UnityEngine.Random.Range(0, itemovy_zoznam.Count)]);
                }
            }
        }
    }


    /// <summary>
    /// Counts the cells in the 3×3 block around (x, y), inside the five-by-three scored area, that
    /// hold the same symbol as (x, y). pom2 starts at -1 because the centre matches itself, so two
    /// matching neighbours return 2. Positions outside the area return 0.
    /// </summary>
    private static int je_okolo_symbolu_len1_ten_isty(int x, int y, int item) {
        if (-1 < x && x < 5 && -1 < y && y < 3) {
            pom1 = SLOTS.sem[x][y];
            pom2 = -1;
            for (int i = -1; i <= 1; i++) {
                for (int k = -1; k <= 1; k++) {
                    if ((-1 < x + i && x + i < 5 && -1 < y + k && y + k < 3) && (SLOTS.sem[x + i][y + k]) == pom1) // OSETRENIE
                        pom2++;
                }
            }
            return pom2;
        }
        else
            return 0;
    }

    /// <summary>
    /// Rebuilds the four SLOTS result lists from SLOTS.sem, trying every path that steps one reel
    /// right and stays on its row or moves to a neighbouring one; jumps between rows 0 and 2 are
    /// skipped. Lengths 5, 4 and 3 are scanned in that order, so longer runs are stored before the
    /// shorter runs inside them.
    /// </summary>
    public static void DEFAULT_WORLDS_check_whole_matrix_wins() {
        SLOTS.next_winnings = new List<int>();
        SLOTS.next_winnings_money = new List<int>();
        SLOTS.next_winnings_items_list = new List<List<int>>();
        SLOTS.next_winnings_items_list_rows = new List<List<int>>();
        // Integer division: a bet value of 25 gives 2, and any bet under 10 gives 0, which prices
        // every run at 0, so none is recorded.
        BET_MULTIPLIER = SLOTS.get_bet_value_by_number(UnityEngine.PlayerPrefs.GetInt("bet")) / 10;
        // Counts candidate paths sent for pricing, not recorded wins; the value is what
        // SLOTS.next_winnings stores.
        int index_vyhry = 0;
        for (int opakovanie = 5; opakovanie >= 3; opakovanie--) {
            for (int r1 = 0; r1 < 3; r1++) {           // pr. r1 = 2 => 2,0,0,0,0
                for (int r2 = 0; r2 < 3; r2++) {  // pr. r2 = 0
                    // Prunes early: the first three cells must match for every length, so later
                    // reels are explored only from a matching start.
                    if (((r1 == 0 && r2 == 2) || (r1 == 2 && r2 == 0)) || (DW_sem(0, r1) != DW_sem(1, r2)))
                        continue;
                    for (int r3 = 0; r3 < 3; r3++) {
                        if (((r2 == 0 && r3 == 2) || (r2 == 2 && r3 == 0)) || (DW_sem(1, r2) != DW_sem(2, r3)))
                            continue;
                        if (opakovanie == 3) {
                            if (DW_sem(0, r1) == DW_sem(1, r2) && DW_sem(0, r1) == DW_sem(2, r3)) {
                                // 3
                                SLOTS.last_fsem_sequence = new List<int>();
                                SLOTS.last_fsem_sequence2 = new List<int>();
                                // Both position lists are reset right before the DW_fsem calls,
                                // and C# evaluates arguments left to right, so index n holds reel
                                // n's cell. The value -99 fills unused slots and never equals a
                                // symbol.
                                DEFAULT_WORLDS_sequence_winnings(index_vyhry, DW_fsem(0, r1), DW_fsem(1, r2), DW_fsem(2, r3),-99,-99);
                                index_vyhry++;
                            }
                        }
                        else if (opakovanie > 3) {
                            for (int r4 = 0; r4 < 3; r4++) {
                                // For lengths 4 and 5, the cells past reel three are compared only
                                // in the final check and are not pruned here.
                                if (((r3 == 0 && r4 == 2) || (r3 == 2 && r4 == 0)))
                                    continue;
                                if (opakovanie == 4) {
                                    if (DW_sem(0, r1) == DW_sem(1, r2) && DW_sem(0, r1) == DW_sem(2, r3) && DW_sem(0, r1) == DW_sem(3, r4)) {
                                        // 4
                                        SLOTS.last_fsem_sequence = new List<int>();
                                        SLOTS.last_fsem_sequence2 = new List<int>();
                                        DEFAULT_WORLDS_sequence_winnings(index_vyhry, DW_fsem(0, r1), DW_fsem(1, r2), DW_fsem(2, r3), DW_fsem(3, r4), -99);
                                        index_vyhry++;
                                    }
                                }
                                else if (opakovanie > 4) {
                                    for (int r5 = 0; r5 < 3; r5++) {
                                        if (((r4 == 0 && r5 == 2) || (r4 == 2 && r5 == 0)))
                                            continue;
                                        if (opakovanie == 5) {
                                            if (DW_sem(0, r1) == DW_sem(1, r2) && DW_sem(0, r1) == DW_sem(2, r3) && DW_sem(0, r1) == DW_sem(3, r4) && DW_sem(0, r1) == DW_sem(4, r5)) {
                                                // 5
                                                SLOTS.last_fsem_sequence = new List<int>();
                                                SLOTS.last_fsem_sequence2 = new List<int>();
                                                DEFAULT_WORLDS_sequence_winnings(index_vyhry, DW_fsem(0, r1), DW_fsem(1, r2), DW_fsem(2, r3), DW_fsem(3, r4), DW_fsem(4, r5));
                                                index_vyhry++;
                                            }
                                        }
                                    }
                                }

                            }

                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the symbol and records the path position: b goes into last_fsem_sequence, a into
    /// last_fsem_sequence2. DW_sem reads the same cell without recording it.
    /// </summary>
    public static int DW_fsem(int a, int b) {
        // Callers must clear both lists before a path's first call; otherwise earlier positions
        // shift the indexes that DEFAULT_WORLDS_sequence_winnings reads.
        SLOTS.last_fsem_sequence.Add(b);
        SLOTS.last_fsem_sequence2.Add(a);
        return SLOTS.sem[a][b];
    }

    /// <summary>
    /// Used for comparisons while paths are searched, so it leaves the position lists unchanged.
    /// </summary>
    public static int DW_sem(int a, int b) {
        return SLOTS.sem[a][b];
    }

    /// <summary>
    /// Running total for the current pricing call; it is reset for each priced candidate and
    /// reduced when a stored shorter run is replaced.
    /// </summary>
    public static int reward = 0;

    /// <summary>
    /// Prices one candidate path of symbols a–e, with -99 for missing reels. Only the run from the
    /// left counts: positions are added while they equal a, and fewer than three add nothing.
    /// </summary>
    public static void DEFAULT_WORLDS_sequence_winnings(int index, int a, int b, int c, int d, int e) {

        // Quick rejects: the middle symbol must match a neighbour, and a b–c or c–d pair that
        // belongs to no three-in-a-row ends the call here.
        if (c != b && c != d)
            return;
        if (((b == c && a != b && d != c) || (c == d && b != c && d != e)))
            return;
        // Requires three consecutive equal symbols somewhere in the path.
        if ((a == b && b == c) || (b == c && c == d) || (c == d && d == e)) {

            List<int> row_or_column = new List<int>();
            row_or_column.Add(a);
            row_or_column.Add(b);
            row_or_column.Add(c);
            row_or_column.Add(d);
            row_or_column.Add(e);

            reward = 0;

            int zhoda;
            int vypocet_vyhry;

            // pozicie zlava, na ktorych je ten isty symbol ako na prvej
            List<int> zoznamSekvencii_povodne = new List<int>();
            zoznamSekvencii_povodne.Add(0);
            // For example, 4, 4, 4, 7, -99 gives positions 0, 1, 2 and a match count of 3.
            for (int ii = 1; ii < row_or_column.Count; ii++) {
                if (row_or_column[0] == row_or_column[ii])
                    zoznamSekvencii_povodne.Add(ii);
                else
                    break;
            }
            if (zoznamSekvencii_povodne.Count < 3)
                return;

            zhoda = zoznamSekvencii_povodne.Count;
            // For example, symbol 2 with 4 matches gives 24 × 0.38 = 9.12 → 9, and with
            // BET_MULTIPLIER 2 the payout is 18.
            vypocet_vyhry = DEFAULT_WORLDS_paytable_tabulka(a, zhoda) * BET_MULTIPLIER;

            if (vypocet_vyhry > 0) {
                // Rows of the matched cells, read from last_fsem_sequence by reel position.
                List<int> riadok_newest = new List<int>();
                for (int icko = 0; icko < zoznamSekvencii_povodne.Count; icko++) {
                    riadok_newest.Add(SLOTS.last_fsem_sequence[zoznamSekvencii_povodne[icko]]);
                }

                // Skipped when its reel/row pairs already appear inside a stored win; otherwise
                // any stored wins whose reel positions it extends are removed first.
                if (!this_sequence_used_before(zoznamSekvencii_povodne, riadok_newest)) {
                    this_sequence_is_better_than_subpart_used_before(riadok_newest, zoznamSekvencii_povodne);
                    reward += vypocet_vyhry;
                    // ukldadanie riadku co je co a z akeho indexu pochadza
                    SLOTS.next_winnings.Add(index);
                    // The four lists stay parallel: entry i of each describes the same win, and
                    // removals drop all four at once.
                    SLOTS.next_winnings_money.Add(vypocet_vyhry);
                    SLOTS.next_winnings_items_list_rows.Add(riadok_newest);
                    SLOTS.next_winnings_items_list.Add(zoznamSekvencii_povodne); // [r][s]  vzdy riadok so stlpcom
                }
            }
        }
    }





    /// <summary>
    /// Compares by substring of the pairs_text, so a match means the new sequence is a contiguous part
    /// of a stored one. It is not only an exact match.
    /// </summary>
    public static bool this_sequence_used_before(List<int> riadok, List<int> stlpec) {
        // Reels 0, 1, 2 on rows 1, 1, 2 give "[0,1][1,1][2,2]". Stored wins are rendered the same
        // way, so a three-run that begins a stored five-run on the same cells matches.
        ALL.pom_string6 = pairs_text(riadok, stlpec);    //novy riadok sekvencie + stlpce                                        
        for (int i = 0; i < SLOTS.next_winnings_items_list.Count; i++) {
            if (pairs_text(SLOTS.next_winnings_items_list[i], SLOTS.next_winnings_items_list_rows[i]).Contains(ALL.pom_string6)) {

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Joins the values with no separator, so [0, 1, 2] gives "012"; the shown callers pass reel
    /// positions 0–4, one digit each.
    /// </summary>
    public static string sequence_text(List<int> t) {
        string text = string.Empty;
        for (int i = 0; i < t.Count; i++) {
            text = text + t[i] + string.Empty;
        }
        return text;
    }

    /// <summary>
    /// Pairs t[i] with t2[i], so t2 must be at least as long as t.
    /// </summary>
    public static string pairs_text(List<int> t, List<int> t2) {
        string text = string.Empty;
        for (int i = 0; i < t.Count; i++) {
            text = text + "[" + t[i] + "," + t2[i] + "]";
        }
        return text;
    }

    /// <summary>
    /// Removes the first stored win whose joined reel positions lie inside the new win's and are
    /// fewer (a new "0123" replaces a stored "012") and subtracts its money from reward. It then
    /// repeats until no such win remains. The scan stops at the first stored win with as many
    /// positions as the new one.
    /// </summary>
    public static bool this_sequence_is_better_than_subpart_used_before(List<int> riadok, List<int> stlpec) {
        ALL.pom_int16 = -1;
        for (int i = 0; i < SLOTS.next_winnings_items_list.Count && stlpec.Count != SLOTS.next_winnings_items_list[i].Count; i++) {
            if (sequence_text(stlpec).Contains(sequence_text(SLOTS.next_winnings_items_list[i])) && stlpec.Count > SLOTS.next_winnings_items_list[i].Count) {
                ALL.pom_int16 = i;
                break;
            }
        }

        if (ALL.pom_int16 != -1) {
            reward -= SLOTS.next_winnings_money[ALL.pom_int16];
            SLOTS.next_winnings.RemoveAt(ALL.pom_int16);
            SLOTS.next_winnings_money.RemoveAt(ALL.pom_int16);
            SLOTS.next_winnings_items_list.RemoveAt(ALL.pom_int16);
            SLOTS.next_winnings_items_list_rows.RemoveAt(ALL.pom_int16);

            this_sequence_is_better_than_subpart_used_before(riadok, stlpec);
            return true;
        }
        return false;

    }

    /// <summary>
    /// The arguments are swapped, so this reports whether a occurs as a contiguous run inside b.
    /// </summary>
    public static bool b_contains_a(List<int> b, List<int> a) {
        return a_contains_b(b, a);
    }

    /// <summary>
    /// True when b occurs as a contiguous run inside a. For a = [3, 5, 6, 8], b = [5, 6] gives true
    /// and b = [5, 8] gives false. An empty b returns false, because no pair is ever compared.
    /// </summary>
    public static bool a_contains_b(List<int> a, List<int> b) {
        for (int i = 0; i < a.Count; i++) {
            for (int k = 0; k < b.Count; k++) {
                if (a[i] == b[k]) {
                    ALL.pom_int11 = 0;
                    for (int l = k; l < b.Count; l++) {
                        // A full match needs ALL.pom_int11 to reach b.Count, which only a start at
                        // k = 0 can do.
                        if (i + ALL.pom_int11 < a.Count && a[i + ALL.pom_int11] == b[k + ALL.pom_int11]) {
                            ALL.pom_int11++;
                        }
                        else {
                            break;
                        }
                    }
                    if (ALL.pom_int11 == b.Count) {
                        return true;
                    }
                }
            }
        }
        return false;
    }
}
