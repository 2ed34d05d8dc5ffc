/*
 * Runs a color customizer for the arac, far, tampon1 and tampon2 groups. Sliders preview each
 * color live, and a purchase spends points from the puan key and saves the color as per-channel
 * floats in PlayerPrefs. Awake loads the saved colors into sliders, materials and lights. Each
 * slider callback applies its color, marks its group as changed and sets the shared price
 * renk_fiyat. Every frame Update checks which aktiflik_kontrol tab is selected: a changed group on
 * its own tab shows its purchase button, and any other group is reset to its saved color.
 * renk_satinal_bt buys each changed group or, if points fall short, reverts it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class modifiye : MonoBehaviour {

    public Slider kirmizi;
    public Slider yesil;
    public Slider mavi;
   
    /// <summary>
    /// Sliders for the far group; kirmizi, yesil and mavi feed arac, and the tampon1 and tampon2
    /// sliders feed those groups.
    /// </summary>
    public Slider aracfar_kirmizi;
    public Slider aracfar_yesil;
    public Slider aracfar_mavi;

    public Slider tampon1_kirmizi;
    public Slider tampon1_yesil;
    public Slider tampon1_mavi;

    public Slider tampon2_kirmizi;
    public Slider tampon2_yesil;
    public Slider tampon2_mavi;

   

    /// <summary>
    /// Working copies of the colors, holding either the saved values or the current slider preview.
    /// </summary>
    public Color far_renk;
    public Color arac_renk;
    public Color tampon1_renk;
    public Color tampon2_renk;

    public Material arac_renk_mat;
    public Material tampon1_mat;
    public Material tampon2_mat;

    public Light arac_far1;
    public Light arac_far2;

    /// <summary>
    /// Saved channels read in Awake; PlayerPrefs.GetFloat returns 0 for a missing key, so on a
    /// first run every group shows black.
    /// </summary>
    float far_r;
    float far_g;
    float far_b;

    float arac_r;
    float arac_g;
    float arac_b;

    float tampon1_r;
    float tampon1_g;
    float tampon1_b;

    float tampon2_r;
    float tampon2_g;
    float tampon2_b;

   

    public GameObject arac_renk_panel;
    public GameObject tekerlek_panel;
    public GameObject far_renk_panel;
    public GameObject ruzgarlik_renk_panel;
    public GameObject tampon_renk_panel;

    public Text toplam_puan;

    /// <summary>
    /// Set by slider callbacks and cleared by a purchase, by a revert, or by Update when the
    /// group's tab is not selected; renk_satinal_bt uses them to decide what to buy.
    /// </summary>
    public bool arac_rengi_degisti;
    public bool far_rengi_degisti;
    public bool tampon1_rengi_degisti;
    public bool tampon2_rengi_degisti;

    public int kac_puan;

    public aktiflik_kontrol ak;

    /// <summary>
    /// renk_satin_al is the far group's purchase button; arac and tampon each have their own.
    /// </summary>
    public Button renk_satin_al;
    public Button arac_renk_satin_al;
    public Button tampon_renk_satin_al;

    /// <summary>
    /// One price shared by all groups; each slider callback overwrites it, and any purchase charges
    /// whatever value was set last.
    /// </summary>
    public int renk_fiyat;

    public Text renk_fiyat_text;
    public Text arac_renk_fiyat_text;
    public Text far_renk_fiyat_text;
    // Use this for initialization
    void Start()
    {
        arac_renk_panel.SetActive(false);
        tampon_renk_panel.SetActive(false);
        far_renk_panel.SetActive(false);

        renk_satin_al.gameObject.SetActive(false);
        arac_renk_satin_al.gameObject.SetActive(false);
        tampon_renk_satin_al.gameObject.SetActive(false);

    }

    /// <summary>
    /// Previews the color on the material only; PlayerPrefs keeps the saved value until
    /// arac_rengi_satin_al runs.
    /// </summary>
    public void sliderupdate()
    {
        arac_renk.r = kirmizi.value;
        arac_renk.g = yesil.value;
        arac_renk.b = mavi.value;
        arac_renk_mat.color = arac_renk;
        
        renk_fiyat = 7500;
        if (PlayerPrefs.GetInt("dil")==1)
        {
            arac_renk_fiyat_text.text = renk_fiyat.ToString();
        }
        else
        {
            arac_renk_fiyat_text.text = renk_fiyat.ToString();
        }
        

        arac_rengi_degisti = true;


    }
    public void tampon1_slider()
    {
        tampon1_renk.r = tampon1_kirmizi.value;
        tampon1_renk.g = tampon1_yesil.value;
        tampon1_renk.b = tampon1_mavi.value;
        tampon1_mat.color = tampon1_renk;
        
        tampon1_rengi_degisti = true;
        // One purchase saves both tampon groups, so the price doubles when both are pending.
        // Moving tampon1 alone gives 7500; moving tampon2 afterwards sees tampon1 changed and sets
        // 15000.
        if (tampon2_rengi_degisti)
        {
            renk_fiyat = 15000;
            if (PlayerPrefs.GetInt("dil") == 1)
            {
                renk_fiyat_text.text = renk_fiyat.ToString();
            }
            else
            {
                renk_fiyat_text.text = renk_fiyat.ToString();
            }
        }
        else
        {
            renk_fiyat = 7500;
            if (PlayerPrefs.GetInt("dil") == 1)
            {
                renk_fiyat_text.text = renk_fiyat.ToString();
            }
            else
            {
                renk_fiyat_text.text = renk_fiyat.ToString();
            }
        }
       
    }
    public void tampon2_slider()
    {
        tampon2_renk.r = tampon2_kirmizi.value;
        tampon2_renk.g = tampon2_yesil.value;
        tampon2_renk.b = tampon2_mavi.value;
        tampon2_mat.color = tampon2_renk;
        
        tampon2_rengi_degisti = true;

        if (tampon1_rengi_degisti)
        {
            renk_fiyat = 15000;
            if (PlayerPrefs.GetInt("dil") == 1)
            {
                renk_fiyat_text.text = renk_fiyat.ToString();
            }
            else
            {
                renk_fiyat_text.text = renk_fiyat.ToString();
            }
        }
        else
        {
            renk_fiyat = 7500;
            if (PlayerPrefs.GetInt("dil") == 1)
            {
                renk_fiyat_text.text = renk_fiyat.ToString();
            }
            else
            {
                renk_fiyat_text.text = renk_fiyat.ToString();
            }
        }

        
    }
    /// <summary>
    /// Applies the preview to both lights at once, since one far color is shared by the two lights.
    /// </summary>
    public void farslider()
    {
        far_renk.r = aracfar_kirmizi.value;
        far_renk.g = aracfar_yesil.value;
        far_renk.b = aracfar_mavi.value;
        arac_far1.color = far_renk;
        arac_far2.color = far_renk;
        far_rengi_degisti = true;
        renk_fiyat = 7500;
        if (PlayerPrefs.GetInt("dil") == 1)
        {
            far_renk_fiyat_text.text = renk_fiyat.ToString();
        }
        else
        {
            far_renk_fiyat_text.text = renk_fiyat.ToString();
        }

    }

    /// <summary>
    /// Awake runs before any Start, so the sliders, materials and lights already show the saved
    /// colors when the scene first draws. timeScale is reset to 1 so the scene runs at normal speed
    /// even if another scene left it changed.
    /// </summary>
    void Awake()
    {
        Time.timeScale = 1;
        

        far_r =PlayerPrefs.GetFloat("far_r");
        far_g =PlayerPrefs.GetFloat("far_g");
        far_b =PlayerPrefs.GetFloat("far_b");

        aracfar_kirmizi.value = far_r;
        aracfar_yesil.value = far_g;
        aracfar_mavi.value = far_b;

        arac_far1.color = new Color(far_r, far_g, far_b);
        arac_far2.color = new Color(far_r, far_g, far_b);

        arac_r = PlayerPrefs.GetFloat("arac_r");
        arac_g = PlayerPrefs.GetFloat("arac_g");
        arac_b = PlayerPrefs.GetFloat("arac_b");

        kirmizi.value = arac_r;
        yesil.value = arac_g;
        mavi.value = arac_b;

        arac_renk_mat.color = new Color(arac_r, arac_g, arac_b);

        tampon1_r = PlayerPrefs.GetFloat("tampon1_r");
        tampon1_g = PlayerPrefs.GetFloat("tampon1_g");
        tampon1_b = PlayerPrefs.GetFloat("tampon1_b");

        tampon1_kirmizi.value = tampon1_r;
        tampon1_yesil.value = tampon1_g;
        tampon1_mavi.value = tampon1_b;

        tampon1_mat.color = new Color(tampon1_r, tampon1_g, tampon1_b);


        tampon2_r = PlayerPrefs.GetFloat("tampon2_r");
        tampon2_g = PlayerPrefs.GetFloat("tampon2_g");
        tampon2_b = PlayerPrefs.GetFloat("tampon2_b");

        tampon2_kirmizi.value = tampon2_r;
        tampon2_yesil.value = tampon2_g;
        tampon2_mavi.value = tampon2_b;

        tampon2_mat.color = new Color(tampon2_r, tampon2_g, tampon2_b);

        // Loading is not a change, so no group starts out pending.
        arac_rengi_degisti = false;
        far_rengi_degisti = false;
        tampon1_rengi_degisti = false;
        tampon2_rengi_degisti = false;

       
    }


    // Update is called once per frame
    void Update()
    {
        // Reading puan every frame keeps the shown total current after purchases.
        toplam_puan.text = PlayerPrefs.GetInt("puan").ToString();

        // The order of these checks does not matter, because each one touches only its own group's
        // flag, button and color.
        arac_rengi_degisme_kontrol();

        far_rengi_degisme_kontrol();

        // This single call also covers tampon2.
        tampon1_rengi_degisme_kontrol();

    }
    /// <summary>
    /// Shows one panel and hides the rest without touching aktiflik_kontrol, so which purchase
    /// button appears still depends on the selected tab.
    /// </summary>
    public void arac_renk_buton()
    {
        arac_renk_panel.SetActive(true);
        far_renk_panel.SetActive(false);
        ruzgarlik_renk_panel.SetActive(false);
        tekerlek_panel.SetActive(false);
        tampon_renk_panel.SetActive(false);
    }
    public void far_renk_buton()
    {
        arac_renk_panel.SetActive(false);
        far_renk_panel.SetActive(true);
        ruzgarlik_renk_panel.SetActive(false);
        tekerlek_panel.SetActive(false);
        tampon_renk_panel.SetActive(false);
    }
    public void tampon_renk_buton()
    {
        arac_renk_panel.SetActive(false);
        far_renk_panel.SetActive(false);
        ruzgarlik_renk_panel.SetActive(false);
        tekerlek_panel.SetActive(false);
        tampon_renk_panel.SetActive(true);
    }

    /// <summary>
    /// With the renk tab selected and a change pending, the purchase button shows. With the tab
    /// selected and nothing pending, the saved color is reloaded each frame. With any other tab,
    /// the button hides and the preview is discarded, so leaving the tab before buying throws away
    /// the slider choice.
    /// </summary>
    void arac_rengi_degisme_kontrol()
    {
        if (ak.renk)
        {
            if (arac_rengi_degisti == true)
            {
                arac_renk_satin_al.gameObject.SetActive(true);
            }
            else
            {
                arac_rengi_iptal();
            }

        }
        else
        {
            arac_rengi_degisti = false;
            arac_renk_satin_al.gameObject.SetActive(false);
            arac_rengi_iptal();
        }



    }

    /// <summary>
    /// Puts the saved color back on the material and moves the sliders to match it.
    /// </summary>
    void arac_rengi_iptal()
    {
        arac_renk.r = PlayerPrefs.GetFloat("arac_r");
        arac_renk.g = PlayerPrefs.GetFloat("arac_g");
        arac_renk.b = PlayerPrefs.GetFloat("arac_b");
        arac_renk_mat.color = arac_renk;
        arac_rengi_degisti = false;
        kirmizi.value = arac_renk.r;
        yesil.value = arac_renk.g;
        mavi.value = arac_renk.b;
    }
    /// <summary>
    /// Example: with puan 10000 and renk_fiyat 7500, 2500 points remain and the slider color is
    /// saved; with puan 7000 the preview is reverted and nothing is charged.
    /// </summary>
    void arac_rengi_satin_al()
    {
        if(PlayerPrefs.GetInt("puan")>=renk_fiyat)
        {
            PlayerPrefs.SetInt("puan", PlayerPrefs.GetInt("puan") - renk_fiyat);
          

            arac_renk.r = kirmizi.value;
            arac_renk.g = yesil.value;
            arac_renk.b = mavi.value;
            arac_renk_mat.color = arac_renk;

            PlayerPrefs.SetFloat("arac_r", arac_renk.r);
            PlayerPrefs.SetFloat("arac_g", arac_renk.g);
            PlayerPrefs.SetFloat("arac_b", arac_renk.b);
        

            arac_renk_satin_al.gameObject.SetActive(false);
            arac_rengi_degisti = false;
        }
        else
        {
            arac_rengi_iptal();
        }
        
    }

    /// <summary>
    /// Same three-way rule as the arac check, keyed to the far tab and using renk_satin_al as its
    /// button.
    /// </summary>
    void far_rengi_degisme_kontrol()
    {
        if (ak.far)
        {
            if (far_rengi_degisti == true)
            {
                renk_satin_al.gameObject.SetActive(true);
            }
            else
            {
                far_rengi_iptal();
            }

        }
        else
        {
            far_rengi_degisti = false;
            renk_satin_al.gameObject.SetActive(false);
            far_rengi_iptal();
        }



    }

    /// <summary>
    /// Both lights get the same saved color.
    /// </summary>
    void far_rengi_iptal()
    {
        far_renk.r = PlayerPrefs.GetFloat("far_r");
        far_renk.g = PlayerPrefs.GetFloat("far_g");
        far_renk.b = PlayerPrefs.GetFloat("far_b");
        arac_far1.color = far_renk;
        arac_far2.color = far_renk;
        far_rengi_degisti = false;
        aracfar_kirmizi.value = far_renk.r;
        aracfar_yesil.value = far_renk.g;
        aracfar_mavi.value = far_renk.b;
    }
    void far_rengi_satin_al()
    {
        if (PlayerPrefs.GetInt("puan") >= renk_fiyat)
        {
            PlayerPrefs.SetInt("puan", PlayerPrefs.GetInt("puan") - renk_fiyat);

            far_renk.r = aracfar_kirmizi.value;
            far_renk.g = aracfar_yesil.value;
            far_renk.b = aracfar_mavi.value;
            arac_far1.color = far_renk;
            arac_far2.color = far_renk;

            PlayerPrefs.SetFloat("far_r", far_renk.r);
            PlayerPrefs.SetFloat("far_g", far_renk.g);
            PlayerPrefs.SetFloat("far_b", far_renk.b);

            renk_satin_al.gameObject.SetActive(false);
            far_rengi_degisti = false;

        }
        else
        {
            far_rengi_iptal();
        }
       
    }

    void tampon1_rengi_degisme_kontrol()
    {
        // If either tampon group is pending while the cizgi_renk tab is selected, the one shared
        // button shows; otherwise both groups are reverted.
        if (ak.cizgi_renk && tampon1_rengi_degisti == true)
        {

            tampon_renk_satin_al.gameObject.SetActive(true);
            
        }
        else if(tampon2_rengi_degisti==true && ak.cizgi_renk)
        {
            
                tampon_renk_satin_al.gameObject.SetActive(true);
            
        }
        else
        {
            tampon1_rengi_degisti = false;
            tampon2_rengi_degisti = false;
            tampon_renk_satin_al.gameObject.SetActive(false);
            tampon1_rengi_iptal();
            tampon2_rengi_iptal();
        }



    }

    /// <summary>
    /// Clears only tampon1's flag, so tampon2 keeps its own pending state.
    /// </summary>
    void tampon1_rengi_iptal()
    {
        tampon1_renk.r = PlayerPrefs.GetFloat("tampon1_r");
        tampon1_renk.g = PlayerPrefs.GetFloat("tampon1_g");
        tampon1_renk.b = PlayerPrefs.GetFloat("tampon1_b");
        tampon1_mat.color = tampon1_renk;
        tampon1_rengi_degisti = false;
        tampon1_kirmizi.value = tampon1_renk.r;
        tampon1_yesil.value = tampon1_renk.g;
        tampon1_mavi.value = tampon1_renk.b;
    }
    void tampon2_rengi_iptal()
    {
        tampon2_renk.r = PlayerPrefs.GetFloat("tampon2_r");
        tampon2_renk.g = PlayerPrefs.GetFloat("tampon2_g");
        tampon2_renk.b = PlayerPrefs.GetFloat("tampon2_b");
        tampon2_mat.color = tampon2_renk;
        tampon2_rengi_degisti = false;
        tampon2_kirmizi.value = tampon2_renk.r;
        tampon2_yesil.value = tampon2_renk.g;
        tampon2_mavi.value = tampon2_renk.b;
    }

    /// <summary>
    /// One charge covers both groups, and only the groups marked changed are saved. The 15000 price
    /// for two groups comes from the slider callbacks, not from here.
    /// </summary>
    void tampon1_rengi_satin_al()
    {
        if (PlayerPrefs.GetInt("puan") >= renk_fiyat)
        {
            PlayerPrefs.SetInt("puan", PlayerPrefs.GetInt("puan") - renk_fiyat);

            if (tampon1_rengi_degisti)
            {
                tampon1_renk.r = tampon1_kirmizi.value;
                tampon1_renk.g = tampon1_yesil.value;
                tampon1_renk.b = tampon1_mavi.value;
                tampon1_mat.color = tampon1_renk;

                PlayerPrefs.SetFloat("tampon1_r", tampon1_renk.r);
                PlayerPrefs.SetFloat("tampon1_g", tampon1_renk.g);
                PlayerPrefs.SetFloat("tampon1_b", tampon1_renk.b);
            }
            if (tampon2_rengi_degisti)
            {
                tampon2_renk.r = tampon2_kirmizi.value;
                tampon2_renk.g = tampon2_yesil.value;
                tampon2_renk.b = tampon2_mavi.value;
                tampon2_mat.color = tampon2_renk;

                PlayerPrefs.SetFloat("tampon2_r", tampon2_renk.r);
                PlayerPrefs.SetFloat("tampon2_g", tampon2_renk.g);
                PlayerPrefs.SetFloat("tampon2_b", tampon2_renk.b);
            }



            // Both flags are cleared even if only one group was saved.
            tampon_renk_satin_al.gameObject.SetActive(false);
            tampon1_rengi_degisti = false;
            tampon2_rengi_degisti = false;
        }
        else
        {
            tampon1_rengi_iptal();
            tampon2_rengi_iptal();
        }
        
    }

    /// <summary>
    /// Update clears the flags of groups whose tab is not selected, so usually only the selected
    /// tab's group is pending here. Each group is checked and charged on its own, and a group that
    /// cannot be afforded reverts without affecting the others.
    /// </summary>
    public void renk_satinal_bt()
    {
        if (arac_rengi_degisti) 
        {
            arac_rengi_satin_al();
        }
        
        if (far_rengi_degisti )
        {
            far_rengi_satin_al();
        }
        if (tampon1_rengi_degisti || tampon2_rengi_degisti )
        {
            tampon1_rengi_satin_al();
        }
        
    }


}
