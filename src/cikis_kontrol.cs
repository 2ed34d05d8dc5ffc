using UnityEngine;
using System.Collections;

/// <summary>
/// Escape once shows a notice; a second press within 4 seconds loads the garage.
/// </summary>
public class cikis_kontrol : MonoBehaviour {
	public int sayac;
	public GameObject cikis_bildirimi;
	bool escbasildi;
	public Animator cikis_bildirimi_anim;

	// Use this for initialization
	void Start () {
		cikis_bildirimi.SetActive(false);
		escbasildi = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		// sayac stops at 2 so extra presses during the scene load do not push it past the exit
		// check.
		if (Input.GetKeyDown (KeyCode.Escape) && sayac != 2) {
			sayac++;
			escbasildi = true;
			// One 4-second timer for each first press.
			if (sayac == 1) {
				StartCoroutine ("cikis_iptal");
			}
		}

		if (escbasildi == true && sayac == 2) {
			Application.LoadLevel("garage");
		}

		if (escbasildi == true && sayac == 1) {
			cikis_bildirimi.SetActive(true);
		}
	}

	IEnumerator cikis_iptal() {
		
		yield return new WaitForSeconds (4f);
		cikis_bildirimi.SetActive(false);
		escbasildi = false;
		sayac = 0;
	}



}
