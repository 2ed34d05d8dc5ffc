/*
 * Tracks which one of five menu tabs is selected, holding a bool flag and an Image for each tab.
 * Each handler sets its own flag true and the other four false. It also gives its own Image the
 * active sprite and the rest the passive one, so at most one flag is true at a time. Start puts
 * every tab in the passive state. modifiye reads renk, far and cizgi_renk every frame, and
 * buton_konrolleri.back_buton clears all flags and sprites directly.
 */
using UnityEngine;
using UnityEngine.UI;
public class aktiflik_kontrol : MonoBehaviour {

    /// <summary>
    /// Shown on the selected tab's Image through overrideSprite, while menu_pasif goes on the other
    /// four.
    /// </summary>
    public Sprite menu_aktif;
    public Sprite menu_pasif;
    public Image tekerlek_img;
    public Image ruzgarlik_img;
    public Image far_img;
    public Image renk_img;
    public Image cizgi_renk_img;

    /// <summary>
    /// Keep these in step with the sprites, because other scripts decide their behaviour from the
    /// flags, not from the images.
    /// </summary>
    public bool tekerlek;
    public bool ruzgarlik;
    public bool far;
    public bool renk;
    public bool cizgi_renk;

    // Use this for initialization
    void Start()
    {

        tekerlek_img.overrideSprite = menu_pasif;
        ruzgarlik_img.overrideSprite = menu_pasif;
        far_img.overrideSprite = menu_pasif;
        renk_img.overrideSprite = menu_pasif;
        cizgi_renk_img.overrideSprite = menu_pasif;
        cizgi_renk = false;

        tekerlek = false;
        ruzgarlik = false;
        far = false;
        renk = false;
    }
    public void tekerlek_bt()
    {
        tekerlek = true;
        ruzgarlik = false;
        far = false;
        renk = false;

        tekerlek_img.overrideSprite = menu_aktif;
        ruzgarlik_img.overrideSprite = menu_pasif;
        far_img.overrideSprite = menu_pasif;
        renk_img.overrideSprite = menu_pasif;
        cizgi_renk_img.overrideSprite = menu_pasif;
        cizgi_renk = false;

    }
    public void ruzgarlik_bt()
    {
        tekerlek = false;
        ruzgarlik = true;
        far = false;
        renk = false;

        tekerlek_img.overrideSprite = menu_pasif;
        ruzgarlik_img.overrideSprite = menu_aktif;
        far_img.overrideSprite = menu_pasif;
        renk_img.overrideSprite = menu_pasif;
        cizgi_renk_img.overrideSprite = menu_pasif;
        cizgi_renk = false;
    }
    public void far_bt()
    {
        tekerlek = false;
        ruzgarlik = false;
        far = true;
        renk = false;

        tekerlek_img.overrideSprite = menu_pasif;
        ruzgarlik_img.overrideSprite = menu_pasif;
        far_img.overrideSprite = menu_aktif;
        renk_img.overrideSprite = menu_pasif;
        cizgi_renk_img.overrideSprite = menu_pasif;
        cizgi_renk = false;
    }
    public void renk_bt()
    {
        tekerlek = false;
        ruzgarlik = false;
        far = false;
        renk = true;
      

        tekerlek_img.overrideSprite = menu_pasif;
        ruzgarlik_img.overrideSprite = menu_pasif;
        far_img.overrideSprite = menu_pasif;
        renk_img.overrideSprite = menu_aktif;
        cizgi_renk_img.overrideSprite = menu_pasif;
        cizgi_renk = false;
    }
    /// <summary>
    /// Selecting this tab lets modifiye show the shared purchase button for tampon1 and tampon2.
    /// Any other handler clears cizgi_renk, which makes modifiye revert those previews on its next
    /// Update.
    /// </summary>
    public void cizgi_rengi()
    {
        tekerlek = false;
        ruzgarlik = false;
        far = false;
        renk = false;
        

        tekerlek_img.overrideSprite = menu_pasif;
        ruzgarlik_img.overrideSprite = menu_pasif;
        far_img.overrideSprite = menu_pasif;
        renk_img.overrideSprite = menu_pasif;
        cizgi_renk_img.overrideSprite = menu_aktif;
        cizgi_renk = true;
    }
	// Update is called once per frame
	void Update () {
	
	}
}
