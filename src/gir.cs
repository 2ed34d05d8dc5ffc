/*
 * Seeds first-run defaults and sets a language code from the system language when none is stored.
 * Seven seconds later it loads the garage scene behind a press-to-continue screen. Awake reads the
 * stored code before Start checks it.
 */
using System.Collections;
using UnityEngine;

public class gir : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("girisyapildi") != 1)
        {
            PlayerPrefs.SetInt("tekerlek1", 2);
            PlayerPrefs.SetInt("ruzgarlik1", 2);
            PlayerPrefs.SetInt("far", 0);
            PlayerPrefs.SetInt("girisyapildi", 1);
        }
        StartCoroutine("giris");
        // An unset key reads as 0, so detection runs only until a language code has been saved.
        if(dil_kodu==0)
        {
            dil = Application.systemLanguage.ToString();
            if (dil == "Turkish")
            {
                PlayerPrefs.SetInt("dil", 1);
            }
            else
            {
                PlayerPrefs.SetInt("dil", 2);
            }

        }

    }
    void Awake()
    {
        dil_kodu = PlayerPrefs.GetInt("dil");
    }
    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator giris()
    {
        yield return new WaitForSeconds(7);
        DPLoadScreen.Instance.LoadLevel("garage", true, "LoadScreenPressToContinue1");
        if (PlayerPrefs.GetInt("ilkgiris") != 1)
        {
            PlayerPrefs.SetInt("ilkgiris", 1);
        }

    }
    string dil;
    public int dil_kodu;
}
