/*
 * Runs a five-option wheel shop stored in PlayerPrefs: keys tekerlek1 to tekerlek5 hold 0 until
 * bought, a non-zero value once bought, and 2 for the fitted option, while "puan" holds spendable
 * points. tekerlek_bt previews an option and calls teker_kontrol to show a buy or use button with
 * its price. satin_al_bt charges the price and fits the option, and kullan_bt fits an owned one.
 * Every frame Update re-reads the keys, enables buying by points, leaves at most one key at 2 and,
 * while ak.tekerlek is false, shows the fitted option again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Collections;
using System.Collections.Generic;

public class modifiye_tekerlek : MonoBehaviour {

	/// <summary>
	/// Start hides all five panels; tekerlek_button shows the first and hides the other four.
	/// </summary>
	public GameObject tekerlek_panel, arac_renk_panel, far_renk_panel, ruzgarlik_renk_panel, tampon_rengi_panel;
	/// <summary>
	/// The five wheel objects, one per option number; every code path that changes them leaves
	/// exactly one active.
	/// </summary>
	public GameObject bir, iki, uc, dort, bes;
	/// <summary>
	/// Option being previewed, 1 to 5; any other value matches no branch in teker_kontrol,
	/// satin_al_bt or kullan_bt, so those calls change nothing.
	/// </summary>
	public int teker_no;
	public AudioClip tekerlek_modifiye_sesi;
	private AudioSource source;
	/// <summary>
	/// Cached copies of the five tekerlek keys, read by teker_kontrol and refreshed every frame by
	/// Update through teker_durumlari_kontrol.
	/// </summary>
	private int tekerlek1_durum, tekerlek2_durum, tekerlek3_durum, tekerlek4_durum, tekerlek5_durum;
	public Button satin_al, tak_bt;
	/// <summary>
	/// Price of the previewed option, set by teker_kontrol only when that option is unbought, and
	/// compared against "puan" in Update and satin_al_bt.
	/// </summary>
	public int kac_puan;
	public Text puan_text;
	public aktiflik_kontrol ak;
	/// <summary>
	/// True from a purchase until buton_yoket finishes or a new option is previewed; while true,
	/// Update leaves the buy button's interactable state alone.
	/// </summary>
	public bool satin_alma_basildi;

	// Use this for initialization
	void Start () {
		// The source is added in code, so tekerlek_bt can destroy it and add a new one.
		source = gameObject.AddComponent<AudioSource> ();
		tekerlek_panel.SetActive (false);
		arac_renk_panel.SetActive (false);
		far_renk_panel.SetActive (false);
		ruzgarlik_renk_panel.SetActive (false);
		tampon_rengi_panel.SetActive (false);
		satin_al.gameObject.SetActive (false);
		tak_bt.gameObject.SetActive (false);
		// Shows the fitted option from the saved keys before any preview happens.
		tekerlek_tak ();
		satin_alma_basildi = false;
	}

	public void teker_durumlari_kontrol() {
		tekerlek1_durum = PlayerPrefs.GetInt ("tekerlek1");
		tekerlek2_durum = PlayerPrefs.GetInt ("tekerlek2");
		tekerlek3_durum = PlayerPrefs.GetInt ("tekerlek3");
		tekerlek4_durum = PlayerPrefs.GetInt ("tekerlek4");
		tekerlek5_durum = PlayerPrefs.GetInt ("tekerlek5");
	}

	/// <summary>
	/// Checks the keys in order 1 to 5, and each match shows its own object and hides the rest, so
	/// the last key holding 2 wins: with tekerlek2 and tekerlek4 both at 2, dort stays visible. If
	/// no key holds 2, visibility is left as it was.
	/// </summary>
	public void tekerlek_tak() {
		if (PlayerPrefs.GetInt ("tekerlek1") == 2) {
			bir.SetActive (true);
			iki.SetActive (false);
			uc.SetActive (false);
			dort.SetActive (false);
			bes.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("tekerlek2") == 2) {
			bir.SetActive (false);
			iki.SetActive (true);
			uc.SetActive (false);
			dort.SetActive (false);
			bes.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("tekerlek3") == 2) {
			bir.SetActive (false);
			iki.SetActive (false);
			uc.SetActive (true);
			dort.SetActive (false);
			bes.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("tekerlek4") == 2) {
			bir.SetActive (false);
			iki.SetActive (false);
			uc.SetActive (false);
			dort.SetActive (true);
			bes.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("tekerlek5") == 2) {
			bir.SetActive (false);
			iki.SetActive (false);
			uc.SetActive (false);
			dort.SetActive (false);
			bes.SetActive (true);
		}
	}

	void Update () {
		if (ak.tekerlek == true && satin_alma_basildi == false) {
			// Example: with 10000 points the 12500 option's buy button turns non-interactable,
			// while the 7500 option's stays interactable.
			if (PlayerPrefs.GetInt ("puan") < kac_puan) {
				satin_al.interactable = false;
			} else {
				satin_al.interactable = true;
			}
		}
		// Leaving the wheel view throws away the preview, shows the fitted option again and hides
		// both buttons.
		if (ak.tekerlek == false) {
			tekerlek_tak ();
			satin_al.gameObject.SetActive (false);
			tak_bt.gameObject.SetActive (false);
		}
		// The cache refresh and the single-2 check run every frame, so key changes made elsewhere
		// show up here within a frame.
		teker_durumlari_kontrol ();
		satin_alma_kontrol ();
		
	}

	/// <summary>
	/// Chooses buttons from the cached state of option teker_no: 0 shows buy and sets the price,
	/// above 0 shows use, and 2 then hides both, overriding the use branch because 2 is also above
	/// 0. Prices are 0, 7500, 12500, 17500 and 25000 for options 1 to 5. Whatever the state, the
	/// option's object is then shown as a preview.
	/// </summary>
	public void teker_kontrol ()
	{
		if (teker_no == 1) {
			if (tekerlek1_durum == 0) {
				satin_al.gameObject.SetActive (true);
				tak_bt.gameObject.SetActive (false);
				// A price of 0 lets any non-negative balance pass the points check, and the label
				// shows a localized free text instead of a number.
				kac_puan = 0;
				if (PlayerPrefs.GetInt ("dil") == 1) {
					puan_text.text = "ÜCRETSİZ";
				} else {
					puan_text.text = "FREE";
				}
			}
			if (tekerlek1_durum > 0) {
				satin_al.gameObject.SetActive (false);
				tak_bt.gameObject.SetActive (true);
			}
			if (tekerlek1_durum == 2) {
				satin_al.gameObject.SetActive (false);
				tak_bt.gameObject.SetActive (false);
			}
			// The preview is shown even when the option is not bought; Update restores the fitted
			// one once ak.tekerlek turns false.
			bir.SetActive (true);
			iki.SetActive (false);
			uc.SetActive (false);
			dort.SetActive (false);
			bes.SetActive (false);
		}

		if (teker_no == 2) {
			if (tekerlek2_durum == 0) {
				satin_al.gameObject.SetActive(true);
				tak_bt.gameObject.SetActive (false);
				kac_puan = 7500;
				if (PlayerPrefs.GetInt ("dil") == 1) {
					// Both language branches show the same numeric price.
					puan_text.text = kac_puan.ToString();
				} else {
					puan_text.text = kac_puan.ToString();
				}
			}
			if (tekerlek2_durum > 0) {
				satin_al.gameObject.SetActive (false);
				tak_bt.gameObject.SetActive (true);
			}
			if (tekerlek2_durum == 2) {
				satin_al.gameObject.SetActive (false);
				tak_bt.gameObject.SetActive (false);
			}
			bir.SetActive (false);
			iki.SetActive (true);
			uc.SetActive (false);
			dort.SetActive (false);
			bes.SetActive (false);
		}

		if (teker_no == 3) {
			if (tekerlek3_durum == 0) {
				satin_al.gameObject.SetActive(true);
				tak_bt.gameObject.SetActive (false);
				kac_puan = 12500;
				if (PlayerPrefs.GetInt ("dil") == 1) {
					puan_text.text = kac_puan.ToString();
				} else {
					puan_text.text = kac_puan.ToString();
				}
			}
			if (tekerlek3_durum > 0) {
				satin_al.gameObject.SetActive (false);
				tak_bt.gameObject.SetActive (true);
			}
			if (tekerlek3_durum == 2) {
				satin_al.gameObject.SetActive (false);
				tak_bt.gameObject.SetActive (false);
			}
			bir.SetActive (false);
			iki.SetActive (false);
			uc.SetActive (true);
			dort.SetActive (false);
			bes.SetActive (false);
		}

		if (teker_no == 4) {
			if (tekerlek4_durum == 0) {
				satin_al.gameObject.SetActive(true);
				tak_bt.gameObject.SetActive (false);
				kac_puan = 17500;
				if (PlayerPrefs.GetInt ("dil") == 1) {
					puan_text.text = kac_puan.ToString();
				} else {
					puan_text.text = kac_puan.ToString();
				}
			}
			if (tekerlek4_durum > 0) {
				satin_al.gameObject.SetActive (false);
				tak_bt.gameObject.SetActive (true);
			}
			if (tekerlek4_durum == 2) {
				satin_al.gameObject.SetActive (false);
				tak_bt.gameObject.SetActive (false);
			}
			bir.SetActive (false);
			iki.SetActive (false);
			uc.SetActive (false);
			dort.SetActive (true);
			bes.SetActive (false);
		}

		if (teker_no == 5) {
			if (tekerlek5_durum == 0) {
				satin_al.gameObject.SetActive(true);
				tak_bt.gameObject.SetActive (false);
				// 25000 is the highest price; puan must reach it before Update enables buying.
				kac_puan = 25000;
				if (PlayerPrefs.GetInt ("dil") == 1) {
					puan_text.text = kac_puan.ToString();
				} else {
					puan_text.text = kac_puan.ToString();
				}
			}
			if (tekerlek5_durum > 0) {
				satin_al.gameObject.SetActive (false);
				tak_bt.gameObject.SetActive (true);
			}
			if (tekerlek5_durum == 2) {
				satin_al.gameObject.SetActive (false);
				tak_bt.gameObject.SetActive (false);
			}
			bir.SetActive (false);
			iki.SetActive (false);
			uc.SetActive (false);
			dort.SetActive (false);
			bes.SetActive (true);
		}
	}

	/// <summary>
	/// Opens the wheel panel and closes the four other panels, so only one customization panel
	/// shows at a time.
	/// </summary>
	public void tekerlek_button() {
		tekerlek_panel.SetActive (true);
		arac_renk_panel.SetActive (false);
		far_renk_panel.SetActive (false);
		ruzgarlik_renk_panel.SetActive (false);
		tampon_rengi_panel.SetActive (false);
	}

	/// <summary>
	/// Called with the chosen option number. The old AudioSource is destroyed and a new one added
	/// before the click sound, so any sound still playing on the old one stops.
	/// </summary>
	public void tekerlek_bt (int gelen_teker_no)
	{
		Destroy (source);
		source = gameObject.AddComponent<AudioSource>();
		teker_no = gelen_teker_no;
		// A purchase's pending buton_yoket would hide the buy button of the set previewed now.
		StopCoroutine ("buton_yoket");
		satin_alma_basildi = false;
		source.PlayOneShot(tekerlek_modifiye_sesi, 1);
		source.volume = 1;
		teker_kontrol ();
	}

	/// <summary>
	/// Started by name, so StopCoroutine("buton_yoket") in tekerlek_bt can cancel it. After one
	/// second it hides the buy button and makes it clickable again for the next preview.
	/// </summary>
	IEnumerator buton_yoket() {

		yield return new WaitForSeconds (1);
		satin_al.gameObject.SetActive (false);
		satin_al.interactable = true;
		satin_alma_basildi = false;

	}

	/// <summary>
	/// Repeats Update's checks so a click alone cannot buy without enough points. Example: with
	/// 20000 points and teker_no 3, puan becomes 7500, tekerlek3 becomes 2 and the label reads
	/// success until a new preview.
	/// </summary>
	public void satin_al_bt ()
	{
		if (ak.tekerlek == true && PlayerPrefs.GetInt("puan") >= kac_puan) {
			satin_alma_basildi = true;
			// Disabling the button at once blocks a second charge from a repeated click while
			// buton_yoket is pending.
			satin_al.interactable = false;

			if (teker_no == 1) {
				PlayerPrefs.SetInt ("puan", PlayerPrefs.GetInt ("puan") - kac_puan);
				PlayerPrefs.SetInt ("tekerlek1", 2);
				// Option 1 runs kullan_bt first, and options 2 to 5 run satin_alma_kontrol first.
				// Either order ends with only the new option at 2, because kullan_bt reasserts the
				// chosen option after satin_alma_kontrol may have demoted it.
				kullan_bt ();
				satin_alma_kontrol ();
				StartCoroutine ("buton_yoket");
				if (PlayerPrefs.GetInt ("dil") == 1) {
					puan_text.text = "BAŞARILI";
				} else {
					puan_text.text = "SUCCESSFUL";
				}
			}
			if (teker_no == 2) {
				PlayerPrefs.SetInt ("puan", PlayerPrefs.GetInt ("puan") - kac_puan);
				PlayerPrefs.SetInt ("tekerlek2", 2);
				// If a lower-numbered option is fitted, satin_alma_kontrol sees that one first and
				// demotes this purchase to 1; kullan_bt on the next line sets it back to 2 and
				// demotes the other.
				satin_alma_kontrol ();
				kullan_bt ();
				StartCoroutine ("buton_yoket");
				if (PlayerPrefs.GetInt ("dil") == 1) {
					puan_text.text = "BAŞARILI";
				} else {
					puan_text.text = "SUCCESSFUL";
				}
			}
			if (teker_no == 3) {
				PlayerPrefs.SetInt ("puan", PlayerPrefs.GetInt ("puan") - kac_puan);
				PlayerPrefs.SetInt ("tekerlek3", 2);
				satin_alma_kontrol ();
				kullan_bt ();
				StartCoroutine ("buton_yoket");
				if (PlayerPrefs.GetInt ("dil") == 1) {
					puan_text.text = "BAŞARILI";
				} else {
					puan_text.text = "SUCCESSFUL";
				}
			}
			if (teker_no == 4) {
				PlayerPrefs.SetInt ("puan", PlayerPrefs.GetInt ("puan") - kac_puan);
				PlayerPrefs.SetInt ("tekerlek4", 2);
				satin_alma_kontrol ();
				kullan_bt ();
				StartCoroutine ("buton_yoket");
				if (PlayerPrefs.GetInt ("dil") == 1) {
					puan_text.text = "BAŞARILI";
				} else {
					puan_text.text = "SUCCESSFUL";
				}
			}
			if (teker_no == 5) {
				PlayerPrefs.SetInt ("puan", PlayerPrefs.GetInt ("puan") - kac_puan);
				PlayerPrefs.SetInt ("tekerlek5", 2);
				satin_alma_kontrol ();
				kullan_bt ();
				StartCoroutine ("buton_yoket");
				if (PlayerPrefs.GetInt ("dil") == 1) {
					puan_text.text = "BAŞARILI";
				} else {
					puan_text.text = "SUCCESSFUL";
				}
			}
		}
	}

	/// <summary>
	/// Sets option teker_no to 2 and every other owned option to 1, leaving zero keys at 0 so
	/// unbought options stay unbought. Example: keys 1,2,0,1,0 with teker_no 4 become 1,1,0,2,0. An
	/// unbought teker_no stays 0, which leaves no key at 2. The visible objects are not changed
	/// here.
	/// </summary>
	public void kullan_bt ()
	{
		if (ak.tekerlek == true) {
			tak_bt.gameObject.SetActive (false);
			if (teker_no == 1) {
				if (PlayerPrefs.GetInt ("tekerlek1") != 0) {
					PlayerPrefs.SetInt ("tekerlek1", 2);
				}
				if (PlayerPrefs.GetInt ("tekerlek2") != 0) {
					PlayerPrefs.SetInt ("tekerlek2", 1);
				}
				if (PlayerPrefs.GetInt ("tekerlek3") != 0) {
					PlayerPrefs.SetInt ("tekerlek3", 1);
				}
				if (PlayerPrefs.GetInt ("tekerlek4") != 0) {
					PlayerPrefs.SetInt ("tekerlek4", 1);
				}
				if (PlayerPrefs.GetInt ("tekerlek5") != 0) {
					PlayerPrefs.SetInt ("tekerlek5", 1);
				}
			}
			if (teker_no == 2) {
				if (PlayerPrefs.GetInt ("tekerlek1") != 0) {
					PlayerPrefs.SetInt ("tekerlek1", 1);
				}
				if (PlayerPrefs.GetInt ("tekerlek2") != 0) {
					PlayerPrefs.SetInt ("tekerlek2", 2);
				}
				if (PlayerPrefs.GetInt ("tekerlek3") != 0) {
					PlayerPrefs.SetInt ("tekerlek3", 1);
				}
				if (PlayerPrefs.GetInt ("tekerlek4") != 0) {
					PlayerPrefs.SetInt ("tekerlek4", 1);
				}
				if (PlayerPrefs.GetInt ("tekerlek5") != 0) {
					PlayerPrefs.SetInt ("tekerlek5", 1);
				}
			}
			if (teker_no == 3) {
				if (PlayerPrefs.GetInt ("tekerlek2") != 0) {
					PlayerPrefs.SetInt ("tekerlek2", 1);
				}
				if (PlayerPrefs.GetInt ("tekerlek1") != 0) {
					PlayerPrefs.SetInt ("tekerlek1", 1);
				}
				if (PlayerPrefs.GetInt ("tekerlek3") != 0) {
					PlayerPrefs.SetInt ("tekerlek3", 2);
				}
				if (PlayerPrefs.GetInt ("tekerlek4") != 0) {
					PlayerPrefs.SetInt ("tekerlek4", 1);
				}
				if (PlayerPrefs.GetInt ("tekerlek5") != 0) {
					PlayerPrefs.SetInt ("tekerlek5", 1);
				}
			}
			if (teker_no == 4) {
				if (PlayerPrefs.GetInt ("tekerlek2") != 0) {
					PlayerPrefs.SetInt ("tekerlek2", 1);
				}
				if (PlayerPrefs.GetInt ("tekerlek3") != 0) {
					PlayerPrefs.SetInt ("tekerlek3", 1);
				}
				if (PlayerPrefs.GetInt ("tekerlek1") != 0) {
					PlayerPrefs.SetInt ("tekerlek1", 1);
				}
				if (PlayerPrefs.GetInt ("tekerlek4") != 0) {
					PlayerPrefs.SetInt ("tekerlek4", 2);
				}
				if (PlayerPrefs.GetInt ("tekerlek5") != 0) {
					PlayerPrefs.SetInt ("tekerlek5", 1);
				}
			}
			if (teker_no == 5) {
				if (PlayerPrefs.GetInt ("tekerlek2") != 0) {
					PlayerPrefs.SetInt ("tekerlek2", 1);
				}
				if (PlayerPrefs.GetInt ("tekerlek3") != 0) {
					PlayerPrefs.SetInt ("tekerlek3", 1);
				}
				if (PlayerPrefs.GetInt ("tekerlek4") != 0) {
					PlayerPrefs.SetInt ("tekerlek4", 1);
				}
				if (PlayerPrefs.GetInt ("tekerlek1") != 0) {
					PlayerPrefs.SetInt ("tekerlek1", 1);
				}
				if (PlayerPrefs.GetInt ("tekerlek5") != 0) {
					PlayerPrefs.SetInt ("tekerlek5", 2);
				}
			}
		}
	}

	/// <summary>
	/// Leaves at most one key at 2 by scanning options 1 to 5; the first key found at 2 demotes
	/// every other non-zero key to 1. So the lowest-numbered key at 2 keeps it: with tekerlek1 and
	/// tekerlek4 both at 2, tekerlek4 becomes 1. Unbought keys stay 0.
	/// </summary>
	public void satin_alma_kontrol() {
		if (PlayerPrefs.GetInt ("tekerlek1") == 2) {
			if (PlayerPrefs.GetInt ("tekerlek2") != 0) {
				PlayerPrefs.SetInt ("tekerlek2", 1);
			}
			if (PlayerPrefs.GetInt ("tekerlek3") != 0) {
				PlayerPrefs.SetInt ("tekerlek3", 1);
			}
			if (PlayerPrefs.GetInt ("tekerlek4") != 0) {
				PlayerPrefs.SetInt ("tekerlek4", 1);
			}
			if (PlayerPrefs.GetInt ("tekerlek5") != 0) {
				PlayerPrefs.SetInt ("tekerlek5", 1);
			}
		}
		
		if (PlayerPrefs.GetInt ("tekerlek2") == 2) {
			if (PlayerPrefs.GetInt ("tekerlek1") != 0) {
				PlayerPrefs.SetInt ("tekerlek1", 1);
			}
			if (PlayerPrefs.GetInt ("tekerlek3") != 0) {
				PlayerPrefs.SetInt ("tekerlek3", 1);
			}
			if (PlayerPrefs.GetInt ("tekerlek4") != 0) {
				PlayerPrefs.SetInt ("tekerlek4", 1);
			}
			if (PlayerPrefs.GetInt ("tekerlek5") != 0) {
				PlayerPrefs.SetInt ("tekerlek5", 1);
			}		
		}
		
		if (PlayerPrefs.GetInt ("tekerlek3") == 2) {
			if (PlayerPrefs.GetInt ("tekerlek2") != 0) {
				PlayerPrefs.SetInt ("tekerlek2", 1);
			}
			if (PlayerPrefs.GetInt ("tekerlek1") != 0) {
				PlayerPrefs.SetInt ("tekerlek1", 1);
			}
			if (PlayerPrefs.GetInt ("tekerlek4") != 0) {
				PlayerPrefs.SetInt ("tekerlek4", 1);
			}
			if (PlayerPrefs.GetInt ("tekerlek5") != 0) {
				PlayerPrefs.SetInt ("tekerlek5", 1);
			}		
		}

		if (PlayerPrefs.GetInt ("tekerlek4") == 2) {
			if (PlayerPrefs.GetInt ("tekerlek2") != 0) {
				PlayerPrefs.SetInt ("tekerlek2", 1);
			}
			if (PlayerPrefs.GetInt ("tekerlek3") != 0) {
				PlayerPrefs.SetInt ("tekerlek3", 1);
			}
			if (PlayerPrefs.GetInt ("tekerlek1") != 0) {
				PlayerPrefs.SetInt ("tekerlek1", 1);
			}
			if (PlayerPrefs.GetInt ("tekerlek5") != 0) {
				PlayerPrefs.SetInt ("tekerlek5", 1);
			}		
		}
		if (PlayerPrefs.GetInt ("tekerlek5") == 2) {
			if (PlayerPrefs.GetInt ("tekerlek2") != 0) {
				PlayerPrefs.SetInt ("tekerlek2", 1);
			}
			if (PlayerPrefs.GetInt ("tekerlek3") != 0) {
				PlayerPrefs.SetInt ("tekerlek3", 1);
			}
			if (PlayerPrefs.GetInt ("tekerlek4") != 0) {
				PlayerPrefs.SetInt ("tekerlek4", 1);
			}
			if (PlayerPrefs.GetInt ("tekerlek1") != 0) {
				PlayerPrefs.SetInt ("tekerlek1", 1);
			}	
		}
	}
}
