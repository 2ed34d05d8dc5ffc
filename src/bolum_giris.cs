/*
 * Runs level selection: it opens and closes the drift and park panels, records a drift choice,
 * then saves a time choice and loads the recorded level. bolum_gir must run before sure_gir.
 * Without a flag set, sure_gir saves the time but loads nothing. Park levels skip the time step
 * and load directly by scene name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class bolum_giris : MonoBehaviour {

    public GameObject drift_bolum_panel;
    public GameObject park_bolum_panel;
    /// <summary>
    /// At most one of these is true; bolum_gir sets one and clears the others, and they keep their
    /// values until the next bolum_gir call.
    /// </summary>
    bool drift1;
    bool drift2;
    bool drift3;
    public GameObject sure_panel;
	// Use this for initialization
	void Start () {
        drift_bolum_panel.SetActive(false);
        park_bolum_panel.SetActive(false);
        sure_panel.SetActive(false);
        drift1 = false;
        drift2 = false;
        drift3 = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void parkgir()
    {
        park_bolum_panel.SetActive(true);
    }
    public void parkgeri()
    {
        park_bolum_panel.SetActive(false);
    }
    public void driftgir()
    {
        drift_bolum_panel.SetActive(true);

    }
    /// <summary>
    /// Hides the time panel too but leaves the drift flags set, so a later sure_gir still loads the
    /// last chosen level.
    /// </summary>
    public void driftgeri()
    {
        drift_bolum_panel.SetActive(false);
        sure_panel.SetActive(false);
    }

    /// <summary>
    /// A name other than the three listed leaves the flags unchanged, yet the time panel still
    /// opens.
    /// </summary>
    public void bolum_gir(string bolum_adi)
    {
        if (bolum_adi == "drift1")
        {
            drift1=true;
            drift2 = false;
            drift3 = false;
        }
        else if (bolum_adi == "drift2")
        {
            drift2 = true;
            drift1 = false;
            drift3 = false;
        }
        else if (bolum_adi == "dag1")
        {
            drift2 = false;
            drift1 = false;
            drift3 = true;
        }
        
        sure_panel.SetActive(true);
       
    }
    /// <summary>
    /// Only 0, 30, 60, 90, 120 and 150 are written to the sure key; any other value keeps the
    /// previously saved one, and the level still loads.
    /// </summary>
    public void sure_gir(int sure)
    {
        if (sure == 30)
        {
            PlayerPrefs.SetInt("sure", 30);
        }
        if (sure == 60)
        {
            PlayerPrefs.SetInt("sure", 60);
        }
        if (sure == 90)
        {
            PlayerPrefs.SetInt("sure", 90);
        }
        if (sure == 120)
        {
            PlayerPrefs.SetInt("sure", 120);
        }
        if (sure == 150)
        {
            PlayerPrefs.SetInt("sure", 150);
        }
        if (sure == 0)
        {
            PlayerPrefs.SetInt("sure", 0);
        }
        if (drift1==true)
        {

            DPLoadScreen.Instance.LoadLevel("drift1",true,"LoadScreenPressToContinue");
        }
        if(drift2==true)
        {

            DPLoadScreen.Instance.LoadLevel("drift2",true,"LoadScreenPressToContinue");
        }
        if(drift3==true)
        {
            
            DPLoadScreen.Instance.LoadLevel("dag1",true,"LoadScreenPressToContinue");
        }
    }
    public void park_bolum_gir(string bolum_adi)
    {
        Application.LoadLevel(bolum_adi);
    }
}
