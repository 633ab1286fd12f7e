/*
 * Checks when interstitial ads are shown and which ad source each SLOTS helper uses, counting
 * shown ads by the two GA_POZRETA_REKLAMA counters. Each test starts a fresh game with HRA.Spusti,
 * then runs one-second frames or calls the helpers directly and reads the readiness of SLOTS.ad
 * and Advertisement.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests
{
    /// <summary>
    /// Non-zero once any ad, large or small, has been counted.
    /// </summary>
    static int Pozrete() => PlayerPrefs.GetInt("GA_POZRETA_REKLAMA_VELKA") + PlayerPrefs.GetInt("GA_POZRETA_REKLAMA_MALA");

    [Fact]
    public void The_scheduled_interstitial_shows_once_its_time_has_passed()
    {
        SLOTS slots = HRA.Spusti();
        Assert.InRange(slots.adtime, 60, 119);
        float adtime = slots.adtime;
        // One-second frames stop just short of adtime, e.g. 59 frames for an adtime of 60, so no
        // ad may have shown yet.
        Engine.Frames((int)adtime - 1, 1f);
        Assert.Equal(0, Pozrete());

        // Two more frames pass adtime, and the next ad must be scheduled 59 to 119 seconds ahead.
        Engine.Frames(2, 1f);
        Assert.NotEqual(0, Pozrete());
        Assert.InRange(SLOTS.CHEAT_SPINS, 5, 9);
        Assert.InRange(slots.adtime - Time.time, 59, 119);
    }

    [Fact]
    public void No_ad_shows_while_the_statistics_are_open()
    {
        HRA.Spusti();
        // The scene creates STATISTIKA disabled; once enabled, it is expected to block all three
        // ad calls and leave the interstitial unused.
        HRA.Na<STATISTIKA>("STATISTIKA").enabled = true;
        SLOTS.Zobraz_inter_reklamu();
        SLOTS.Zobraz_inter_reklamu_KRATKU();
        SLOTS.Zobraz_inter_reklamu_DLHU();
        Assert.Equal(0, Pozrete());
        Assert.Equal(15, SLOTS.CHEAT_SPINS);
        Assert.True(SLOTS.ad.isInterstitialReady());
    }

    [Fact]
    public void Long_and_short_ads_use_the_ready_network_and_load_the_next()
    {
        HRA.Spusti();
        // Uses up SLOTS.ad's interstitial, so the long ad must come from Advertisement, which is
        // then expected to be used up while SLOTS.ad has reloaded.
        SLOTS.ad.showInterstitial();
        Advertisement.Load("rewardedVideo");
        SLOTS.Zobraz_inter_reklamu_DLHU();
        Assert.False(Advertisement.IsReady());
        Assert.True(SLOTS.ad.isInterstitialReady());
        Assert.Equal(1, PlayerPrefs.GetInt("GA_POZRETA_REKLAMA_VELKA"));

        SLOTS.Zobraz_inter_reklamu_KRATKU();
        Assert.Equal(1, PlayerPrefs.GetInt("GA_POZRETA_REKLAMA_MALA"));
        SLOTS.ad.showInterstitial();
        // With no short ad ready, the counter stays unchanged and the loading timer is set to 1.
        SLOTS.adv_loading_symbol_timer = 0;
        SLOTS.Zobraz_inter_reklamu_KRATKU();
        Assert.Equal(1, SLOTS.adv_loading_symbol_timer);
        Assert.Equal(1, PlayerPrefs.GetInt("GA_POZRETA_REKLAMA_MALA"));
        Assert.True(SLOTS.ad.isInterstitialReady());

        ALL.SLOTS_LINK.ZOBRAZ_REKLAMU_KRATKU();
        Assert.True(SLOTS.ad.isInterstitialReady() && SLOTS.ad.isRewardedVideoReady());
        Advertisement.Load("rewardedVideo");
        SLOTS.test_unityadsreklamy();
        Assert.False(Advertisement.IsReady());
    }

    [Fact]
    public void Ready_checks_load_the_short_ad_unless_told_not_to()
    {
        HRA.Spusti();
        Assert.True(SLOTS.je_inter_reklama_ready());
        Assert.False(SLOTS.je_BIG_inter_reklama_ready());
        SLOTS.ad.showInterstitial();
        // Passing false checks without loading, so the interstitial stays unavailable until
        // je_BIG_inter_reklama_ready loads it.
        Assert.False(SLOTS.je_inter_reklama_ready(false));
        Assert.False(SLOTS.ad.isInterstitialReady());
        Assert.False(SLOTS.je_BIG_inter_reklama_ready());
        Assert.True(SLOTS.ad.isInterstitialReady());

        Advertisement.Load("rewardedVideo");
        Assert.True(SLOTS.je_BIG_inter_reklama_ready());
        SLOTS.test_unityadsreklamy();
    }
}
