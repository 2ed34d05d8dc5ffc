/*
 * Handles the main menu buttons: an exit confirmation panel and the animated swap between the main
 * menu and the modify panel. Start disables the four Animators so nothing plays on load.
 * modifiye_buton enables them and plays the clips that move the menu out and the modify panel in,
 * and back_buton plays the reverse clips. back_buton also hides every sub-panel and resets the
 * shared aktiflik_kontrol so that no tab is selected.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Advertisements;
using AOT;
using UnityEngine.SceneManagement;


public class buton_konrolleri : MonoBehaviour {

    public Animator menu_butonlari;
    public Animator modifiye_panel;
    public Animator cikis_image;
    public Animator back_image;
    public GameObject tekerlek_panel;
    public GameObject arac_renk_panel;
    public GameObject far_renk_panel;
    public GameObject ruzgarlik_renk_panel;
    public GameObject tampon_renk_panel;
    public aktiflik_kontrol ak;

    public GameObject cikis_panel;


    
    // Use this for initialization
	void Start () {
        // Disabled Animators stay still, so the menu keeps its start layout until modifiye_buton
        // enables them.
        menu_butonlari.enabled = false;
        modifiye_panel.enabled = false;
        cikis_image.enabled = false;
        back_image.enabled = false;

        cikis_panel.SetActive(false);

        

    }
    public void cikis()
    {
        
        cikis_panel.SetActive(true);
    }
    public void cikis_hayir()
    {
        cikis_panel.SetActive(false);

    }
    public void cikis_evet()
    {
        Application.Quit();
    }
	// Update is called once per frame
	void Update () {
	
	}
    public void modifiye_buton()
    {
        menu_butonlari.enabled = true;
        modifiye_panel.enabled = true;
        cikis_image.enabled = true;
        back_image.enabled = true;
        menu_butonlari.Play("menu_gotur");
        modifiye_panel.Play("menu_getir");
        cikis_image.Play("cikis_gotur");
        back_image.Play("cikis_getir");
        
    }
    public void back_buton()
    {
        menu_butonlari.Play("menu_getir");
        modifiye_panel.Play("menu_gotur");
        cikis_image.Play("cikis_getir");
        back_image.Play("cikis_gotur");
        tekerlek_panel.SetActive(false);
        arac_renk_panel.SetActive(false);
        far_renk_panel.SetActive(false);
        ruzgarlik_renk_panel.SetActive(false);
        tampon_renk_panel.SetActive(false);

        // Clearing every aktiflik_kontrol flag makes modifiye's next Update hide all purchase
        // buttons and revert any unsaved color previews.
        ak.tekerlek_img.overrideSprite = ak.menu_pasif;
        ak.ruzgarlik_img.overrideSprite = ak.menu_pasif;
        ak.far_img.overrideSprite = ak.menu_pasif;
        ak.renk_img.overrideSprite = ak.menu_pasif;
        ak.cizgi_renk_img.overrideSprite = ak.menu_pasif;

        ak.tekerlek = false;
        ak.ruzgarlik = false;
        ak.far = false;
        ak.renk = false;
        ak.cizgi_renk = false;
        

    }
}
