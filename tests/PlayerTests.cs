/*
 * Checks each player action end to end. Each test types commands through Play, then asserts on
 * scene names, saved PlayerPrefs values and the live behaviours fetched with Play.Script. Most
 * tests begin from Play.Garage or Play.Level, so they start at a fixed scene with the prefs they
 * pass as key=value. The assertions read static state such as Engine.sceneName, so the order of
 * the steps within a test matters.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each thing a player does in the game, each from where the player starts it.
/// </summary>
public class PlayerTests
{
    [Fact]
    public void GameStartSavesTheDefaultsAndLoadsTheGarageBehindTheLoadScreen()
    {
        Play.Start();
        // At 6.9 seconds the first scene is still showing and the defaults are already saved. The
        // 0.2 seconds added below crosses into the load screen, so the switch falls between 6.9
        // and 7.1 seconds.
        Play.Run("wait 6.9");
        Assert.Equal("giris", Engine.sceneName);
        Assert.Equal(2, PlayerPrefs.GetInt("tekerlek1"));
        Assert.Equal(2, PlayerPrefs.GetInt("ruzgarlik1"));
        Assert.Equal(1, PlayerPrefs.GetInt("girisyapildi"));
        // With no saved dil and the en-US culture that Play.Start sets, the saved language is 2.
        Assert.Equal(2, PlayerPrefs.GetInt("dil"));

        Play.Run("wait 0.2");
        Assert.Equal("LoadScreenPressToContinue1", Engine.sceneName);
        Assert.Equal(1, PlayerPrefs.GetInt("ilkgiris"));
    }

    [Fact]
    public void LoadScreenIgnoresKeysUntilTheLevelWaitsThenAnyKeyActivatesIt()
    {
        Play.Start("dil=1");
        // Polls in 0.03-second steps instead of waiting a fixed time, so Space is pressed as soon
        // as the load screen appears, while it still ignores keys.
        while (Engine.sceneName != "LoadScreenPressToContinue1")
        {
            Play.Run("wait 0.03");
        }
        Play.Run("key Space");
        Assert.Equal("LoadScreenPressToContinue1", Engine.sceneName);
        PressAnyKeyToContinue press = Play.Script<PressAnyKeyToContinue>();
        Text text = press.GetComponent<Text>();
        Assert.True(text.enabled);
        Assert.Equal("BAŞLAMAK İÇİN DOKUNUN.!", text.text);

        Play.Run("wait 0.03");
        // After one more frame, the slider shows the same value as the load screen's progress.
        Assert.Equal(DPLoadScreen.Instance.Progress, Play.Script<ProgressBar>().GetComponent<Slider>().value);
        // Escape counts as any key here, and Run returns the console output, which names the scene
        // being loaded.
        Assert.Equal("scene garage", Play.Run("key Escape").Trim());
    }

    [Fact]
    public void LoaderSamplesLoadTheirLevels()
    {
        Play.Garage();
        // Each sample starts again from a fresh garage because loading a sample leaves the garage
        // scene.
        Play.Run("click Example.Loadlevel", "wait 0.1");
        Assert.Equal("BigScene", Engine.sceneName);

        Play.Garage();
        Play.Run("click Example.Loadlevel2", "wait 0.1");
        Assert.Equal("LoadScreenPressToContinue", Engine.sceneName);
        // This sample stops at a press-to-continue screen and loads garaj only after a key is
        // pressed; garaj is a different scene name from garage.
        Play.Run("key Space");
        Assert.Equal("garaj", Engine.sceneName);

        Play.Garage();
        GameObject slider = Play.Script<ExampleAddictive>().gameObject;
        // The slider is shown while the additive load runs and hidden once the console reports the
        // added scene. The main scene stays garage, and its modifiye behaviour can still be found.
        Play.Run("click ExampleAddictive.LoadAsync");
        Assert.True(slider.activeSelf);
        Assert.Contains("scene AddictiveScene", Play.Run("wait 0.1"));
        Assert.False(slider.activeSelf);
        Assert.Equal("garage", Engine.sceneName);
        Assert.NotNull(Play.Script<modifiye>());
    }

    [Fact]
    public void GarageMenuOpensClosesAndQuits()
    {
        Play.Garage();
        buton_konrolleri menu = Play.Script<buton_konrolleri>();
        // Opening the menu sets animation states by name on the menu buttons and the back image.
        // The back button later plays them the other way and also clears the colour tab's flag and
        // image.
        Play.Run("click buton_konrolleri.modifiye_buton");
        Assert.True(menu.menu_butonlari.enabled);
        Assert.Equal("menu_gotur", menu.menu_butonlari.state);
        Assert.Equal("cikis_getir", menu.back_image.state);

        Play.Run("click aktiflik_kontrol.renk_bt", "click modifiye.arac_renk_buton", "click buton_konrolleri.back_buton");
        Assert.Equal("menu_getir", menu.menu_butonlari.state);
        Assert.Equal("menu_gotur", menu.modifiye_panel.state);
        Assert.False(menu.arac_renk_panel.activeSelf);
        Assert.False(menu.ak.renk);
        Assert.Equal(menu.ak.menu_pasif, menu.ak.renk_img.overrideSprite);

        Play.Run("click buton_konrolleri.cikis");
        Assert.True(menu.cikis_panel.activeSelf);
        Play.Run("click buton_konrolleri.cikis_hayir");
        Assert.False(menu.cikis_panel.activeSelf);
        // Only the yes button quits; Engine.quit records that a quit was requested.
        Play.Run("click buton_konrolleri.cikis_evet");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void TabSetsItsFlagAloneAndOpensItsPanel()
    {
        Play.Garage();
        aktiflik_kontrol ak = Play.Script<aktiflik_kontrol>();
        // Two tabs are clicked in turn to show that the second clears the first: only far stays
        // set, and only its image shows menu_aktif.
        Play.Run("click aktiflik_kontrol.tekerlek_bt", "click aktiflik_kontrol.far_bt", "click modifiye.far_renk_buton");
        Assert.True(ak.far);
        Assert.False(ak.tekerlek || ak.ruzgarlik || ak.renk || ak.cizgi_renk);
        Assert.Equal(ak.menu_aktif, ak.far_img.overrideSprite);
        Assert.Equal(ak.menu_pasif, ak.tekerlek_img.overrideSprite);
        modifiye renk = Play.Script<modifiye>();
        Assert.True(renk.far_renk_panel.activeSelf);
        Assert.False(renk.tekerlek_panel.activeSelf);
    }

    [Fact]
    public void ColourTuningPreviewsAndBuysTheBodyColour()
    {
        Play.Garage("puan=10000");
        modifiye renk = Play.Script<modifiye>();
        // Sliding one channel to 0.5 changes the material at once and prices the change at 7500.
        // Buying it takes 10000 - 7500 = 2500 from puan and saves the channel under arac_r.
        Play.Run("click aktiflik_kontrol.renk_bt", "click modifiye.arac_renk_buton", "slide modifiye.kirmizi 0.5");
        Assert.Equal(0.5f, renk.arac_renk_mat.color.r);
        Assert.Equal("7500", renk.arac_renk_fiyat_text.text);
        Assert.True(renk.arac_renk_satin_al.gameObject.activeSelf);

        Play.Run("click modifiye.renk_satinal_bt");
        Assert.Equal(2500, PlayerPrefs.GetInt("puan"));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("arac_r"));
        Assert.Equal("2500", renk.toplam_puan.text);
        Assert.False(renk.arac_renk_satin_al.gameObject.activeSelf);
    }

    [Fact]
    public void WheelShopPreviewsAndBuysASet()
    {
        Play.Garage("puan=20000");
        modifiye_tekerlek shop = Play.Script<modifiye_tekerlek>();
        // Picking item 3 shows its price of 12500, shows the uc object and plays the shop's sound.
        // Buying it leaves 20000 - 12500 = 7500.
        Play.Run("click aktiflik_kontrol.tekerlek_bt", "click modifiye_tekerlek.tekerlek_button", "click modifiye_tekerlek.tekerlek_bt 3");
        Assert.Equal("12500", shop.puan_text.text);
        Assert.True(shop.satin_al.gameObject.activeSelf);
        Assert.True(shop.uc.activeSelf);
        Assert.Equal(shop.tekerlek_modifiye_sesi, shop.GetComponent<AudioSource>().played);

        Play.Run("click modifiye_tekerlek.satin_al_bt");
        Assert.Equal(7500, PlayerPrefs.GetInt("puan"));
        // A bought item is saved as 2, which marks it fitted, and the item fitted before it drops
        // from 2 to 1, which marks it owned.
        Assert.Equal(2, PlayerPrefs.GetInt("tekerlek3"));
        Assert.Equal(1, PlayerPrefs.GetInt("tekerlek1"));
        // The price text is replaced by a message in the language set by dil, and the buy button
        // hides about a second later.
        Assert.Equal("SUCCESSFUL", shop.puan_text.text);
        Play.Run("wait 1.1");
        Assert.False(shop.satin_al.gameObject.activeSelf);
    }

    [Fact]
    public void SpoilerShopPreviewsAndBuysASpoiler()
    {
        // dil=1 changes the language of the message checked below.
        Play.Garage("puan=10000", "dil=1");
        modifiye_ruzgarlik shop = Play.Script<modifiye_ruzgarlik>();
        Play.Run("click aktiflik_kontrol.ruzgarlik_bt", "click modifiye_ruzgarlik.ruzgarlik_button", "click modifiye_ruzgarlik.ruzgarlik_bt 2");
        // Item 2 costs 7500, so buying it leaves 2500, fits ruzgarlik2 and drops ruzgarlik1 from 2
        // to 1.
        Assert.Equal("7500", shop.puan_text.text);
        Assert.True(shop.ruzgarlik_renk_panel.activeSelf);

        Play.Run("click modifiye_ruzgarlik.satin_al_bt");
        Assert.Equal(2500, PlayerPrefs.GetInt("puan"));
        Assert.Equal(2, PlayerPrefs.GetInt("ruzgarlik2"));
        Assert.Equal(1, PlayerPrefs.GetInt("ruzgarlik1"));
        Assert.Equal("BAŞARILI", shop.puan_text.text);
    }

    [Fact]
    public void LevelSelectStoresTheTimeAndLoadsThePickedLevel()
    {
        Play.Garage();
        bolum_giris select = Play.Script<bolum_giris>();
        // Picking a drift level opens the time panel instead of loading the level. The level loads
        // only after a time is chosen and a key is pressed on the load screen.
        Play.Run("click bolum_giris.driftgir", "click bolum_giris.bolum_gir drift2");
        Assert.True(select.drift_bolum_panel.activeSelf);
        Assert.True(select.sure_panel.activeSelf);

        Play.Run("click bolum_giris.sure_gir 60", "wait 0.1", "key Space");
        Assert.Equal(60, PlayerPrefs.GetInt("sure"));
        Assert.Equal("drift2", Engine.sceneName);

        Play.Garage();
        // A park level loads straight away without asking for a time.
        Play.Run("click bolum_giris.park_bolum_gir park2");
        Assert.Equal("park2", Engine.sceneName);
    }

    [Fact]
    public void InLevelControlsToggleLightsPauseAndReturnToTheGarage()
    {
        Play.Level();
        arayuz_butonlari controls = Play.Script<arayuz_butonlari>();
        // The toggle shows far_obje, swaps the button sprite and saves far as 1, which a later
        // level start reads back.
        Play.Run("click arayuz_butonlari.far_bt");
        Assert.True(controls.far_obje.activeSelf);
        Assert.Equal(controls.far_aktif, controls.far_buton.image.overrideSprite);
        Assert.Equal(1, PlayerPrefs.GetInt("far"));

        // Pausing sets Time.timeScale to 0 and swaps the main canvas for the pause panel. A second
        // click on the same button resumes play at a time scale of 1.
        Play.Run("click arayuz_butonlari.pause_menu");
        Assert.Equal(0, Time.timeScale);
        Assert.True(controls.pause_panel.activeSelf);
        Assert.False(controls.ana_canvas.activeSelf);
        Assert.Equal("PAUSED.", controls.duraklatildi_text.text);
        Play.Run("click arayuz_butonlari.pause_menu");
        Assert.Equal(1, Time.timeScale);

        // The way back to the garage goes through the load screen, so it needs a wait and a key.
        Play.Run("click arayuz_butonlari.garaja_don", "wait 0.1", "key Space");
        Assert.Equal("garage", Engine.sceneName);
    }

    [Fact]
    public void EscapeTwiceReturnsToTheGarage()
    {
        Play.Level();
        cikis_kontrol exit = Play.Script<cikis_kontrol>();
        // The first Escape only shows a notice. A second Escape 2 seconds later, still inside the
        // count, leaves the level.
        Play.Run("key Escape");
        Assert.True(exit.cikis_bildirimi.activeSelf);
        Play.Run("wait 2", "key Escape");
        Assert.Equal("garage", Engine.sceneName);
    }
}
