/*
 * Runs a shop for five spoiler models. A button previews one spoiler and shows its price or fit
 * state, and the player can buy it with the "puan" balance in PlayerPrefs or fit one already
 * owned. Each spoiler's state is kept in PlayerPrefs keys ruzgarlik1 to ruzgarlik5 as 0 (not
 * owned), 1 (owned) or 2 (owned and fitted). ruzgarlik_bt sets ruzgarlik_no and calls
 * ruzgarlik_kontrol, which reads cached copies of those keys, while satin_al_bt and kullan_bt
 * write the keys. Every frame Update refreshes the cache and lets satin_alma_kontrol leave a
 * single spoiler fitted. While ak.ruzgarlik is false, Update also puts the fitted model back in
 * place of the preview.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class modifiye_ruzgarlik : MonoBehaviour
{

    /// <summary>
    /// Sibling menu panels; Start hides all of them and ruzgarlik_button shows only the spoiler
    /// color panel.
    /// </summary>
    public GameObject tekerlek_panel, arac_renk_panel, far_renk_panel, ruzgarlik_renk_panel,
                      tampon_rengi_panel;

    /// <summary>
    /// Spoiler models for ruzgarlik_no 1 to 5 in that order; each branch that touches them
    /// activates one and deactivates the other four.
    /// </summary>
    public GameObject bir, iki, uc, dort, bes;

    /// <summary>
    /// Spoiler being previewed, set by ruzgarlik_bt; values outside 1 to 5 match none of the
    /// per-spoiler branches, so no model, price or key is changed for them.
    /// </summary>
    public int ruzgarlik_no;

    public AudioClip ruzgarlik_modifiye_sesi;
    /// <summary>
    /// Replaced by a newly added component on every ruzgarlik_bt call.
    /// </summary>
    AudioSource source;
    /// <summary>
    /// Cached copies of the five PlayerPrefs states, read by ruzgarlik_kontrol; only
    /// ruzgarlik_durumlari_kontrol fills them, so they stay 0 until the first Update and can lag
    /// the keys by a frame.
    /// </summary>
    int ruzgarlik1_durum, ruzgarlik2_durum, ruzgarlik3_durum,
        ruzgarlik4_durum, ruzgarlik5_durum;

    /// <summary>
    /// satin_al buys the previewed spoiler and tak_bt fits an owned one; ruzgarlik_kontrol decides
    /// which of them is visible.
    /// </summary>
    public Button satin_al, tak_bt;
    /// <summary>
    /// Price of the previewed spoiler, compared with the "puan" balance in Update and satin_al_bt;
    /// ruzgarlik_kontrol sets it only for an unowned spoiler, so previewing an owned one keeps the
    /// last price.
    /// </summary>
    public int kac_puan;
    public Text puan_text;


    public aktiflik_kontrol ak;
    /// <summary>
    /// Set from a purchase until buton_yoket finishes or another spoiler is previewed; while set,
    /// Update stops driving satin_al.interactable, so the button stays disabled.
    /// </summary>
    public bool satin_alma_basildi;

    /// <summary>
    /// Starts with every panel and both shop buttons hidden; they appear only after
    /// ruzgarlik_button or ruzgarlik_bt.
    /// </summary>
    void Start()
    {
        tekerlek_panel.SetActive(false);
        arac_renk_panel.SetActive(false);
        far_renk_panel.SetActive(false);
        ruzgarlik_renk_panel.SetActive(false);
        satin_al.gameObject.SetActive(false);
        tak_bt.gameObject.SetActive(false);
        tampon_rengi_panel.SetActive(false);
        satin_alma_basildi = false;
    }

    /// <summary>
    /// Copies the five PlayerPrefs states into the cached fields; Update calls it every frame just
    /// before satin_alma_kontrol.
    /// </summary>
    public void ruzgarlik_durumlari_kontrol()
    {
        // GetInt returns 0 for a missing key, so a fresh save reads as owning no spoiler.
        ruzgarlik1_durum = PlayerPrefs.GetInt("ruzgarlik1");
        ruzgarlik2_durum = PlayerPrefs.GetInt("ruzgarlik2");
        ruzgarlik3_durum = PlayerPrefs.GetInt("ruzgarlik3");
        ruzgarlik4_durum = PlayerPrefs.GetInt("ruzgarlik4");
        ruzgarlik5_durum = PlayerPrefs.GetInt("ruzgarlik5");
    }
    /// <summary>
    /// Shows the model whose key is 2. The checks run from 1 to 5 and each sets all five objects,
    /// so if several keys were 2 the highest number would end up visible; when no key is 2 the
    /// objects are left as they were.
    /// </summary>
    public void ruzgarlik_tak()
    {
        if(PlayerPrefs.GetInt("ruzgarlik1") == 2)
        {
            bir.SetActive(true);
            iki.SetActive(false);
            uc.SetActive(false);
            dort.SetActive(false);
            bes.SetActive(false);
        }
        if (PlayerPrefs.GetInt("ruzgarlik2") == 2)
        {
            bir.SetActive(false);
            iki.SetActive(true);
            uc.SetActive(false);
            dort.SetActive(false);
            bes.SetActive(false);
        }
        if (PlayerPrefs.GetInt("ruzgarlik3") == 2)
        {
            bir.SetActive(false);
            iki.SetActive(false);
            uc.SetActive(true);
            dort.SetActive(false);
            bes.SetActive(false);
        }
        if (PlayerPrefs.GetInt("ruzgarlik4") == 2)
        {
            bir.SetActive(false);
            iki.SetActive(false);
            uc.SetActive(false);
            dort.SetActive(true);
            bes.SetActive(false);
        }
        if (PlayerPrefs.GetInt("ruzgarlik5") == 2)
        {
            bir.SetActive(false);
            iki.SetActive(false);
            uc.SetActive(false);
            dort.SetActive(false);
            bes.SetActive(true);
        }
    }
    /// <summary>
    /// Sets up the shop for the spoiler in ruzgarlik_no from the cached states: state 0 shows
    /// satin_al and the price, state 1 shows tak_bt, state 2 hides both, and the matching model is
    /// shown in every case. The three checks run in order, so for state 2 the &gt; 0 branch turns
    /// tak_bt on and the == 2 branch turns it off again. Example: ruzgarlik_no 3 with state 1 shows
    /// only tak_bt and the third model.
    /// </summary>
    public void ruzgarlik_kontrol()
    {
        if(ruzgarlik_no == 1)
        {
            if (ruzgarlik1_durum == 0)
            {

                satin_al.gameObject.SetActive(true);
                tak_bt.gameObject.SetActive(false);
                // The first spoiler costs nothing, so in Update any balance of 0 or more enables
                // its buy button.
                kac_puan = 0;
                // dil set to 1 selects ÜCRETSİZ, any other value FREE.
                if (PlayerPrefs.GetInt("dil") == 1)
                {
                    puan_text.text = "ÜCRETSİZ";
                }
                else
                {
                    puan_text.text = "FREE";
                }
                
            }
            if(ruzgarlik1_durum > 0)
            {
                satin_al.gameObject.SetActive(false);
                tak_bt.gameObject.SetActive(true);
            }
            if (ruzgarlik1_durum == 2)
            {
                satin_al.gameObject.SetActive(false);
                tak_bt.gameObject.SetActive(false);
            }
            bir.SetActive(true);
            iki.SetActive(false);
            uc.SetActive(false);
            dort.SetActive(false);
            bes.SetActive(false);
        }

        if(ruzgarlik_no == 2)
        {
            if (ruzgarlik2_durum == 0)
            {

                satin_al.gameObject.SetActive(true);
                tak_bt.gameObject.SetActive(false);
                // Prices for spoilers 2 to 5 are 7500, 12500, 17500 and 25000; they are shown as
                // plain numbers whichever dil value is set.
                kac_puan = 7500;
                if (PlayerPrefs.GetInt("dil") == 1)
                {
                    puan_text.text = kac_puan.ToString();
                }
                else
                {
                    puan_text.text = kac_puan.ToString();
                }
                
            }
            if (ruzgarlik2_durum > 0)
            {
                satin_al.gameObject.SetActive(false);
                tak_bt.gameObject.SetActive(true);
            }
            if (ruzgarlik2_durum == 2)
            {
                satin_al.gameObject.SetActive(false);
                tak_bt.gameObject.SetActive(false);
            }
            bir.SetActive(false);
            iki.SetActive(true);
            uc.SetActive(false);
            dort.SetActive(false);
            bes.SetActive(false);
        }

        if (ruzgarlik_no == 3)
        {
            if (ruzgarlik3_durum == 0)
            {

                satin_al.gameObject.SetActive(true);
                tak_bt.gameObject.SetActive(false);
                kac_puan = 12500;
                if (PlayerPrefs.GetInt("dil") == 1)
                {
                    puan_text.text = kac_puan.ToString();
                }
                else
                {
                    puan_text.text = kac_puan.ToString();
                }
                
            }
            if (ruzgarlik3_durum > 0)
            {
                satin_al.gameObject.SetActive(false);
                tak_bt.gameObject.SetActive(true);
            }
            if (ruzgarlik3_durum == 2)
            {
                satin_al.gameObject.SetActive(false);
                tak_bt.gameObject.SetActive(false);
            }
            bir.SetActive(false);
            iki.SetActive(false);
            uc.SetActive(true);
            dort.SetActive(false);
            bes.SetActive(false);
        }

        if (ruzgarlik_no == 4)
        {
            if (ruzgarlik4_durum == 0)
            {

                satin_al.gameObject.SetActive(true);
                tak_bt.gameObject.SetActive(false);
                kac_puan = 17500;
                if (PlayerPrefs.GetInt("dil") == 1)
                {
                    puan_text.text = kac_puan.ToString();
                }
                else
                {
                    puan_text.text = kac_puan.ToString();
                }
                
            }
            if (ruzgarlik4_durum > 0)
            {
                satin_al.gameObject.SetActive(false);
                tak_bt.gameObject.SetActive(true);
            }
            if (ruzgarlik4_durum == 2)
            {
                satin_al.gameObject.SetActive(false);
                tak_bt.gameObject.SetActive(false);
            }
            bir.SetActive(false);
            iki.SetActive(false);
            uc.SetActive(false);
            dort.SetActive(true);
            bes.SetActive(false);
        }

        if (ruzgarlik_no == 5)
        {
            if (ruzgarlik5_durum == 0)
            {

                satin_al.gameObject.SetActive(true);
                tak_bt.gameObject.SetActive(false);
                kac_puan = 25000;
                if (PlayerPrefs.GetInt("dil") == 1)
                {
                    puan_text.text = kac_puan.ToString();
                }
                else
                {
                    puan_text.text = kac_puan.ToString();
                }
                
            }
            if (ruzgarlik5_durum > 0)
            {
                satin_al.gameObject.SetActive(false);
                tak_bt.gameObject.SetActive(true);
            }
            if (ruzgarlik5_durum == 2)
            {
                satin_al.gameObject.SetActive(false);
                tak_bt.gameObject.SetActive(false);
            }

            bir.SetActive(false);
            iki.SetActive(false);
            uc.SetActive(false);
            dort.SetActive(false);
            bes.SetActive(true);
        }
    }

    /// <summary>
    /// Switches the menu to the spoiler color panel by hiding the four sibling panels.
    /// </summary>
    public void ruzgarlik_button()
    {
        tekerlek_panel.SetActive(false);
        arac_renk_panel.SetActive(false);
        far_renk_panel.SetActive(false);
        ruzgarlik_renk_panel.SetActive(true);
        tampon_rengi_panel.SetActive(false);
        
    }

    /// <summary>
    /// Handles a spoiler button: plays the click sound, selects spoiler gelen_ruzgarlik_no and
    /// refreshes the buttons, price text and visible model for it.
    /// </summary>
    public void ruzgarlik_bt(int gelen_ruzgarlik_no)
    {
        

        // Swaps in a newly added AudioSource for this click's sound.
        Destroy(source);
        source = gameObject.AddComponent<AudioSource>();

       

        ruzgarlik_no = gelen_ruzgarlik_no;
        // A purchase's pending buton_yoket would hide the buy button of the spoiler previewed now.
        StopCoroutine("buton_yoket");
        // Clears the purchase lock so Update again enables or disables satin_al against the new
        // spoiler's price.
        satin_alma_basildi = false;
        source.PlayOneShot(ruzgarlik_modifiye_sesi, 1.0f);
        source.volume = 1f;

        // Runs last so that it uses the new ruzgarlik_no.
        ruzgarlik_kontrol();
    }

    /// <summary>
    /// Runs one second after a purchase: hides the buy button, makes it clickable again for later
    /// previews and releases the lock on Update. It is started and stopped by name, which is what
    /// lets ruzgarlik_bt cancel it.
    /// </summary>
    IEnumerator buton_yoket()
    {
        yield return new WaitForSeconds(1f);
        satin_al.gameObject.SetActive(false);
        satin_al.interactable = true;
        satin_alma_basildi = false;
    }

    /// <summary>
    /// Buys the previewed spoiler when ak.ruzgarlik is set and the balance covers kac_puan; a
    /// balance below the price does nothing. Example: a balance of 20000 and spoiler 3 at 12500
    /// leave 7500, and ruzgarlik3 ends at 2 with every other owned key at 1.
    /// </summary>
    public void satin_al_bt()
    {
        if(ak.ruzgarlik)
        {
            if(PlayerPrefs.GetInt("puan") >= kac_puan)
            {
                // The lock and the disabled button come before the deduction, so Update cannot
                // enable the button again during the one-second wait.
                satin_alma_basildi = true;
                satin_al.interactable = false;
                if (ruzgarlik_no == 1)
                {

                    // For the first spoiler, previewed unowned, kac_puan is 0, so the balance is
                    // written back unchanged.
                    PlayerPrefs.SetInt("puan", PlayerPrefs.GetInt("puan") - kac_puan);

                    PlayerPrefs.SetInt("ruzgarlik1", 2);

                    // kullan_bt also hides tak_bt, and it stays hidden because ruzgarlik_kontrol
                    // is not run again here.
                    satin_alma_kontrol();

                    kullan_bt();

                    // The buy button stays visible with the success text until buton_yoket hides
                    // it a second later.
                    StartCoroutine("buton_yoket");
                    // dil set to 1 selects BAŞARILI, any other value SUCCESSFUL.
                    if (PlayerPrefs.GetInt("dil") == 1)
                    {
                        puan_text.text = "BAŞARILI";
                    }
                    else
                    {
                        puan_text.text = "SUCCESSFUL";
                    }
                    
                    
                }
                if (ruzgarlik_no == 2)
                {

                    PlayerPrefs.SetInt("puan", PlayerPrefs.GetInt("puan") - kac_puan);

                    PlayerPrefs.SetInt("ruzgarlik2", 2);

                    satin_alma_kontrol();
                    kullan_bt();

                    StartCoroutine("buton_yoket");
                    if (PlayerPrefs.GetInt("dil") == 1)
                    {
                        puan_text.text = "BAŞARILI";
                    }
                    else
                    {
                        puan_text.text = "SUCCESSFUL";
                    }
                    
                    
                }
                if (ruzgarlik_no == 3)
                {

                    PlayerPrefs.SetInt("puan", PlayerPrefs.GetInt("puan") - kac_puan);

                    PlayerPrefs.SetInt("ruzgarlik3", 2);

                    // satin_alma_kontrol keeps the lowest-numbered fitted spoiler, so it can undo
                    // this purchase on its own, and kullan_bt right after it makes the new spoiler
                    // the fitted one. Example: with ruzgarlik1 at 2, ruzgarlik3 is set to 2,
                    // satin_alma_kontrol drops it to 1, then kullan_bt sets ruzgarlik3 to 2 and
                    // ruzgarlik1 to 1.
                    satin_alma_kontrol();
                    kullan_bt();

                    StartCoroutine("buton_yoket");
                    if (PlayerPrefs.GetInt("dil") == 1)
                    {
                        puan_text.text = "BAŞARILI";
                    }
                    else
                    {
                        puan_text.text = "SUCCESSFUL";
                    }
                    
                    
                }
                if (ruzgarlik_no == 4)
                {

                    PlayerPrefs.SetInt("puan", PlayerPrefs.GetInt("puan") - kac_puan);

                    PlayerPrefs.SetInt("ruzgarlik4", 2);

                    satin_alma_kontrol();

                    kullan_bt();

                    StartCoroutine("buton_yoket");
                    if (PlayerPrefs.GetInt("dil") == 1)
                    {
                        puan_text.text = "BAŞARILI";
                    }
                    else
                    {
                        puan_text.text = "SUCCESSFUL";
                    }
                    
                    
                }
                if (ruzgarlik_no == 5)
                {

                    PlayerPrefs.SetInt("puan", PlayerPrefs.GetInt("puan") - kac_puan);

                    PlayerPrefs.SetInt("ruzgarlik5", 2);

                    satin_alma_kontrol();
                    kullan_bt();

                    StartCoroutine("buton_yoket");
                    if (PlayerPrefs.GetInt("dil") == 1)
                    {
                        puan_text.text = "BAŞARILI";
                    }
                    else
                    {
                        puan_text.text = "SUCCESSFUL";
                    }
                    
                    
                }
            }
            
        }
                                               
    }

    /// <summary>
    /// Fits the spoiler in ruzgarlik_no: its key becomes 2 and every other owned key becomes 1.
    /// Keys at 0 are never written, so fitting cannot grant ownership, and with an unowned
    /// selection it only drops the others to 1. Nothing happens unless ak.ruzgarlik is set.
    /// </summary>
    public void kullan_bt()
    {
        if (ak.ruzgarlik)
        {
            
            // Hidden at once because the selected spoiler is now fitted, the state in which
            // ruzgarlik_kontrol shows neither button.
            tak_bt.gameObject.SetActive(false);
            if (ruzgarlik_no == 1)
            {
                if(PlayerPrefs.GetInt("ruzgarlik1") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik1", 2);
                }
                
                if(PlayerPrefs.GetInt("ruzgarlik2") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik2", 1);
                }
                if (PlayerPrefs.GetInt("ruzgarlik3") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik3", 1);
                }
                if (PlayerPrefs.GetInt("ruzgarlik4") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik4", 1);
                }
                if (PlayerPrefs.GetInt("ruzgarlik5") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik5", 1);
                }
            }
            if (ruzgarlik_no == 2)
            {
                if (PlayerPrefs.GetInt("ruzgarlik1") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik1", 1);
                }

                if (PlayerPrefs.GetInt("ruzgarlik2") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik2", 2);
                }
                if (PlayerPrefs.GetInt("ruzgarlik3") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik3", 1);
                }
                if (PlayerPrefs.GetInt("ruzgarlik4") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik4", 1);
                }
                if (PlayerPrefs.GetInt("ruzgarlik5") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik5", 1);
                }
            }
            if (ruzgarlik_no == 3)
            {
                if (PlayerPrefs.GetInt("ruzgarlik2") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik2", 1);
                }
                if (PlayerPrefs.GetInt("ruzgarlik1") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik1", 1);
                }
                if (PlayerPrefs.GetInt("ruzgarlik3") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik3", 2);
                }
                if (PlayerPrefs.GetInt("ruzgarlik4") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik4", 1);
                }
                if (PlayerPrefs.GetInt("ruzgarlik5") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik5", 1);
                }
            }
            if (ruzgarlik_no == 4)
            {
                if (PlayerPrefs.GetInt("ruzgarlik2") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik2", 1);
                }
                if (PlayerPrefs.GetInt("ruzgarlik3") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik3", 1);
                }
                if (PlayerPrefs.GetInt("ruzgarlik1") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik1", 1);
                }
                if (PlayerPrefs.GetInt("ruzgarlik4") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik4", 2);
                }
                if (PlayerPrefs.GetInt("ruzgarlik5") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik5", 1);
                }
            }
            if (ruzgarlik_no == 5)
            {
                if (PlayerPrefs.GetInt("ruzgarlik2") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik2", 1);
                }
                if (PlayerPrefs.GetInt("ruzgarlik3") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik3", 1);
                }
                if (PlayerPrefs.GetInt("ruzgarlik4") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik4", 1);
                }
                if (PlayerPrefs.GetInt("ruzgarlik1") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik1", 1);
                }
                if (PlayerPrefs.GetInt("ruzgarlik5") != 0)
                {
                    PlayerPrefs.SetInt("ruzgarlik5", 2);
                }
            }
        }
    }

    /// <summary>
    /// Keeps at most one spoiler fitted: for each key found at 2, checked from 1 to 5, every other
    /// owned key is set to 1. The first match demotes the rest, so the lowest-numbered fitted
    /// spoiler wins; keys 1 and 4 both at 2 end as 2 and 1. Keys at 0 are left alone.
    /// </summary>
    public void satin_alma_kontrol()
    {
        if(PlayerPrefs.GetInt("ruzgarlik1") == 2)
        {
            if (PlayerPrefs.GetInt("ruzgarlik2") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik2", 1);
            }

            if (PlayerPrefs.GetInt("ruzgarlik3") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik3", 1);
            }
            if (PlayerPrefs.GetInt("ruzgarlik4") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik4", 1);
            }
            if (PlayerPrefs.GetInt("ruzgarlik5") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik5", 1);
            }
        }


        if (PlayerPrefs.GetInt("ruzgarlik2") == 2)
        {
            if (PlayerPrefs.GetInt("ruzgarlik1") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik1", 1);
            }

            if (PlayerPrefs.GetInt("ruzgarlik3") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik3", 1);
            }
            if (PlayerPrefs.GetInt("ruzgarlik4") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik4", 1);
            }
            if (PlayerPrefs.GetInt("ruzgarlik5") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik5", 1);
            }
        }
        if (PlayerPrefs.GetInt("ruzgarlik3") == 2)
        {
            if (PlayerPrefs.GetInt("ruzgarlik2") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik2", 1);
            }
            if (PlayerPrefs.GetInt("ruzgarlik1") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik1", 1);
            }

            if (PlayerPrefs.GetInt("ruzgarlik4") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik4", 1);
            }
            if (PlayerPrefs.GetInt("ruzgarlik5") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik5", 1);
            }
        }
        if (PlayerPrefs.GetInt("ruzgarlik4") == 2)
        {
            if (PlayerPrefs.GetInt("ruzgarlik2") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik2", 1);
            }
            if (PlayerPrefs.GetInt("ruzgarlik3") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik3", 1);
            }
            if (PlayerPrefs.GetInt("ruzgarlik1") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik1", 1);
            }

            if (PlayerPrefs.GetInt("ruzgarlik5") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik5", 1);
            }
        }
        if (PlayerPrefs.GetInt("ruzgarlik5") == 2)
        {
            if (PlayerPrefs.GetInt("ruzgarlik2") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik2", 1);
            }
            if (PlayerPrefs.GetInt("ruzgarlik3") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik3", 1);
            }
            if (PlayerPrefs.GetInt("ruzgarlik4") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik4", 1);
            }
            if (PlayerPrefs.GetInt("ruzgarlik1") != 0)
            {
                PlayerPrefs.SetInt("ruzgarlik1", 1);
            }
        }
    }

    
    /// <summary>
    /// Each frame, satin_al.interactable follows the balance unless a purchase is pending, and the
    /// fitted model is restored while ak.ruzgarlik is false. The cache is then refreshed and the
    /// single-fitted rule is applied again.
    /// </summary>
    void Update()
    {
        if(ak.ruzgarlik && !satin_alma_basildi)
        {
            // Example: a balance of 10000 against spoiler 3 at 12500 disables satin_al, and 12500
            // or more enables it.
            if (PlayerPrefs.GetInt("puan") < kac_puan)
            {
                satin_al.interactable = false;
            }
            else
            {
                satin_al.interactable = true;

            }
        }

        // While ak.ruzgarlik is false, any preview is undone every frame: the fitted model comes
        // back and both shop buttons are hidden.
        if (!ak.ruzgarlik)
        {
            ruzgarlik_tak();
            satin_al.gameObject.SetActive(false);
            tak_bt.gameObject.SetActive(false);
        }
        // The cache is read before satin_alma_kontrol may rewrite keys, so until the next frame it
        // can differ from them.
        ruzgarlik_durumlari_kontrol();
        satin_alma_kontrol();
    }
}
