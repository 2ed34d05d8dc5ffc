/*
 * Restores the far object's visibility and the far button sprite from the "far" PlayerPrefs key at
 * start, and far_bt flips both and saves the new value. Update sets the pause and time-over labels
 * every frame from the "dil" key. pause_menu swaps between the pause panel and the main canvas and
 * freezes or restores game time to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class arayuz_butonlari : MonoBehaviour {
	public GameObject far_obje;
	bool far_acik;
	public Button far_buton;
	public Sprite far_aktif, far_pasif;
	public GameObject pause_panel;
	bool pause;
	public GameObject ana_canvas;
	public Text duraklatildi_text, surebitti_text;
	// Use this for initialization
	void Start () {
		// A missing "far" key reads as 0, so the far object starts hidden until far_bt has saved
		// 1.
		if (PlayerPrefs.GetInt ("far") == 0) {
			far_acik = false;
			far_obje.SetActive (false);
			far_buton.image.overrideSprite = far_pasif;
		} else {
			far_acik = true;
			far_obje.SetActive (true);
			far_buton.image.overrideSprite = far_aktif;
		}
		pause = false;
		pause_panel.SetActive (false);
	}
	
	void Update() {
		if (PlayerPrefs.GetInt ("dil") == 1) {
			duraklatildi_text.text = "DURAKLATILDI.";
			surebitti_text.text = "SÜRE BİTTİ.";
		} else {
			duraklatildi_text.text = "PAUSED.";
			surebitti_text.text = "TIME IS OVER.";
		}
	}

	public void far_bt ()
	{
		if (far_acik == true) {
			far_acik = false;
			PlayerPrefs.SetInt ("far", 0);
			far_obje.SetActive (false);
			far_buton.image.overrideSprite = far_pasif;
		} else {
			far_acik = true;
			PlayerPrefs.SetInt ("far", 1);
			far_obje.SetActive (true);
			far_buton.image.overrideSprite = far_aktif;
		}
	}

	public void garaja_don ()
	{
		DPLoadScreen.Instance.LoadLevel("garage", true, "LoadScreenPressToContinue"); 
	}

	public void pause_menu ()
	{
		// The pause flag starts false in Start, so the first call pauses.
		if (pause == true) {
			pause = false;
			pause_panel.SetActive (false);
			ana_canvas.SetActive (true);
			Time.timeScale = 1;
		} else {
			pause = true;
			pause_panel.SetActive (true);
			ana_canvas.SetActive (false);
			Time.timeScale = 0;
		}
	}
}
