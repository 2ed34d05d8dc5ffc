/*
 * Checks the rules that play relies on. These cover prices and point checks in the
 * modifiye_tekerlek and modifiye_ruzgarlik shops, which item stays fitted, and how colour changes
 * are priced, previewed and reverted. They also cover how level select handles the time, how
 * start-up settings are chosen and when the Escape count restarts. Each test drives the game
 * through Play and reads back PlayerPrefs values or live behaviours.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules that play rests on.</summary>
public class RuleTests
{
    [Fact]
    public void ShopsPriceEachItemAndGiveTheFirstFree()
    {
        // Both shops use this price list, indexed by item number, with item 1 free.
        string[] prices = { "FREE", "7500", "12500", "17500", "25000" };
        // girisyapildi=1 marks the game as already started, so the start-up defaults are not
        // saved.
        Play.Garage("girisyapildi=1");
        Play.Run("click aktiflik_kontrol.tekerlek_bt");
        for (int item = 1; item <= 5; item++)
        {
            Play.Run("click modifiye_tekerlek.tekerlek_bt " + item);
            Assert.Equal(prices[item - 1], Play.Script<modifiye_tekerlek>().puan_text.text);
        }
        Play.Run("click aktiflik_kontrol.ruzgarlik_bt");
        for (int item = 1; item <= 5; item++)
        {
            Play.Run("click modifiye_ruzgarlik.ruzgarlik_bt " + item);
            Assert.Equal(prices[item - 1], Play.Script<modifiye_ruzgarlik>().puan_text.text);
        }
    }

    [Fact]
    public void ShopsSellNothingForTooFewPoints()
    {
        // 7000 is below the 7500 that item 2 costs, so each buy button is disabled. Clicking it
        // anyway changes neither the points nor the saved items.
        Play.Garage("puan=7000");
        Play.Run("click aktiflik_kontrol.tekerlek_bt", "click modifiye_tekerlek.tekerlek_bt 2");
        Assert.False(Play.Script<modifiye_tekerlek>().satin_al.interactable);
        Play.Run("click modifiye_tekerlek.satin_al_bt");
        Play.Run("click aktiflik_kontrol.ruzgarlik_bt", "click modifiye_ruzgarlik.ruzgarlik_bt 2");
        Assert.False(Play.Script<modifiye_ruzgarlik>().satin_al.interactable);
        Play.Run("click modifiye_ruzgarlik.satin_al_bt");
        Assert.Equal(7000, PlayerPrefs.GetInt("puan"));
        Assert.Equal(0, PlayerPrefs.GetInt("tekerlek2"));
        Assert.Equal(0, PlayerPrefs.GetInt("ruzgarlik2"));
    }

    [Fact]
    public void BuyButtonStaysDisabledUntilItHidesASecondAfterAPurchase()
    {
        Play.Garage("puan=50000");
        Button buy = Play.Script<modifiye_ruzgarlik>().satin_al;
        // Item 3 costs 12500, leaving 37500. The button stays visible but disabled for about a
        // second: it is still shown at 0.9 seconds and gone by 1.1.
        Play.Run("click aktiflik_kontrol.ruzgarlik_bt", "click modifiye_ruzgarlik.ruzgarlik_bt 3", "click modifiye_ruzgarlik.satin_al_bt");
        Play.Run("wait 0.9");
        Assert.True(buy.gameObject.activeSelf);
        Assert.False(buy.interactable);
        Play.Run("wait 0.2");
        Assert.False(buy.gameObject.activeSelf);
        Assert.Equal(37500, PlayerPrefs.GetInt("puan"));
    }

    [Fact]
    public void FittingTakesOnlyOwnedItemsAndKeepsOneFitted()
    {
        Play.Garage("puan=7500");
        modifiye_tekerlek shop = Play.Script<modifiye_tekerlek>();
        // Item 4 is not owned, so using it saves nothing; the 7500 then buys item 2, which fits
        // it.
        Play.Run("click aktiflik_kontrol.tekerlek_bt", "click modifiye_tekerlek.tekerlek_bt 4", "click modifiye_tekerlek.kullan_bt");
        Assert.Equal(0, PlayerPrefs.GetInt("tekerlek4"));

        // Picking the owned item 1 shows tak_bt. Using it then fits item 1 as 2 and drops item 2
        // to 1, and after the tab changes, bir is shown and iki is not.
        Play.Run("click modifiye_tekerlek.tekerlek_bt 2", "click modifiye_tekerlek.satin_al_bt", "click modifiye_tekerlek.tekerlek_bt 1");
        Assert.True(shop.tak_bt.gameObject.activeSelf);
        Play.Run("click modifiye_tekerlek.kullan_bt", "click aktiflik_kontrol.renk_bt");
        Assert.Equal(2, PlayerPrefs.GetInt("tekerlek1"));
        Assert.Equal(1, PlayerPrefs.GetInt("tekerlek2"));
        Assert.True(shop.bir.activeSelf);
        Assert.False(shop.iki.activeSelf);
    }

    [Fact]
    public void TheFirstFittedItemStaysFittedWhenTwoAreSaved()
    {
        // Both item 2 and item 4 are saved as fitted; item 2 keeps 2 and item 4 drops to 1, in
        // both shops.
        Play.Garage("girisyapildi=1", "tekerlek2=2", "tekerlek4=2", "ruzgarlik2=2", "ruzgarlik4=2");
        Assert.Equal(2, PlayerPrefs.GetInt("tekerlek2"));
        Assert.Equal(1, PlayerPrefs.GetInt("tekerlek4"));
        Assert.Equal(2, PlayerPrefs.GetInt("ruzgarlik2"));
        Assert.Equal(1, PlayerPrefs.GetInt("ruzgarlik4"));
    }

    [Fact]
    public void StripesCostTogetherAndOnlyTheChangedOnesAreSaved()
    {
        Play.Garage("puan=30000");
        modifiye renk = Play.Script<modifiye>();
        // Each changed stripe channel costs 7500, so one change costs 7500 and the next two cost
        // 15000, taking 30000 to 22500 and then to 7500. Only changed channels are written, which
        // is why tampon2_r is not among the saved keys.
        Play.Run("click aktiflik_kontrol.cizgi_rengi", "slide modifiye.tampon1_kirmizi 0.5");
        Assert.Equal("7500", renk.renk_fiyat_text.text);
        Play.Run("click modifiye.renk_satinal_bt");
        Assert.Equal(22500, PlayerPrefs.GetInt("puan"));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("tampon1_r"));
        Assert.DoesNotContain("tampon2_r", PlayerPrefs.saved.Keys);

        Play.Run("slide modifiye.tampon1_yesil 0.25", "slide modifiye.tampon2_mavi 0.75");
        Assert.Equal("15000", renk.renk_fiyat_text.text);
        Play.Run("click modifiye.renk_satinal_bt");
        Assert.Equal(7500, PlayerPrefs.GetInt("puan"));
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("tampon1_g"));
        Assert.Equal(0.75f, PlayerPrefs.GetFloat("tampon2_b"));
    }

    [Fact]
    public void UnpaidPreviewRevertsWhenItsTabCloses()
    {
        // far_g=0.5 is the saved colour that the unpaid preview must return to.
        Play.Garage("puan=10000", "far_g=0.5");
        modifiye renk = Play.Script<modifiye>();
        Play.Run("click aktiflik_kontrol.far_bt", "slide modifiye.aracfar_yesil 0.9");
        Assert.Equal(0.9f, renk.arac_far1.color.g);
        Assert.True(renk.renk_satin_al.gameObject.activeSelf);

        // Changing tabs before buying restores the saved 0.5 in both the light colour and its
        // slider. It also hides the buy button and spends no points.
        Play.Run("click aktiflik_kontrol.renk_bt");
        Assert.Equal(0.5f, renk.arac_far1.color.g);
        Assert.Equal(0.5f, renk.aracfar_yesil.value);
        Assert.False(renk.renk_satin_al.gameObject.activeSelf);
        Assert.Equal(10000, PlayerPrefs.GetInt("puan"));
    }

    [Fact]
    public void ColourWithTooFewPointsRevertsAndSpendsNothing()
    {
        Play.Garage("puan=7000");
        modifiye renk = Play.Script<modifiye>();
        // 7000 is short of the 7500 that a change costs, so the purchase is refused, the channel
        // goes back to 0 and nothing is saved.
        Play.Run("click aktiflik_kontrol.renk_bt", "slide modifiye.mavi 0.5", "click modifiye.renk_satinal_bt");
        Assert.Equal(7000, PlayerPrefs.GetInt("puan"));
        Assert.Equal(0, renk.arac_renk_mat.color.b);
        Assert.DoesNotContain("arac_b", PlayerPrefs.saved.Keys);
    }

    [Fact]
    public void LevelSelectKeepsTheLastTimeAndLoadsOnlyAPickedLevel()
    {
        Play.Garage("sure=30");
        // A time picked with no level chosen is saved, but no level is loaded.
        Play.Run("click bolum_giris.sure_gir 60");
        Assert.Equal("garage", Engine.sceneName);
        Assert.Equal(60, PlayerPrefs.GetInt("sure"));

        // For dag1, the 45 is not saved and 60 stays, yet the level still loads through the load
        // screen.
        Play.Run("click bolum_giris.bolum_gir dag1", "click bolum_giris.sure_gir 45", "wait 0.1", "key Space");
        Assert.Equal(60, PlayerPrefs.GetInt("sure"));
        Assert.Equal("dag1", Engine.sceneName);
    }

    [Fact]
    public void GameStartKeepsASavedGameAndFollowsTheSystemLanguage()
    {
        // With girisyapildi=1 the saved values stay as they are, including dil=1 under an en-US
        // culture, and no default is written for ruzgarlik1.
        Play.Start("girisyapildi=1", "dil=1", "tekerlek1=1", "tekerlek3=2", "far=1");
        Play.Run("wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("dil"));
        Assert.Equal(1, PlayerPrefs.GetInt("tekerlek1"));
        Assert.Equal(0, PlayerPrefs.GetInt("ruzgarlik1"));
        Assert.Equal(1, PlayerPrefs.GetInt("far"));

        Play.Start();
        // Set after Start because Start resets the culture to en-US. With no saved dil, a tr-TR
        // culture gives dil 1 instead of the default 2.
        CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("tr-TR");
        Play.Run("wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("dil"));
    }

    [Fact]
    public void SavedHeadlightsAreOnAtTheLevelStart()
    {
        // far=1 saved before the level starts turns the headlight on at once, without a click.
        Play.Level("girisyapildi=1", "far=1");
        arayuz_butonlari controls = Play.Script<arayuz_butonlari>();
        Assert.True(controls.far_obje.activeSelf);
        Assert.Equal(controls.far_aktif, controls.far_buton.image.overrideSprite);
    }

    [Fact]
    public void EscapeNoticeHidesAndTheCountRestartsEveryFourSeconds()
    {
        Play.Level();
        cikis_kontrol exit = Play.Script<cikis_kontrol>();
        // The notice is hidden by 4.1 seconds. At 5.1 seconds the count has restarted, so the next
        // Escape shows the notice again, and only the one after it goes to the garage.
        Play.Run("key Escape", "wait 4.1");
        Assert.False(exit.cikis_bildirimi.activeSelf);
        Play.Run("wait 1", "key Escape", "wait 0.5");
        Assert.True(exit.cikis_bildirimi.activeSelf);
        Play.Run("key Escape");
        Assert.Equal("garage", Engine.sceneName);
    }
}
