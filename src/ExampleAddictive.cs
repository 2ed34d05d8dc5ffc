/*
 * Shows a slider only while an additive scene load runs, and mirrors the loader's progress into it
 * each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExampleAddictive : MonoBehaviour {
	private Slider slider;
	// Use this for initialization
	void Start () {
		slider = GetComponent<Slider>();
		// The slider sits on this same object, so hiding it also stops this Update until a load
		// starts.
		slider.gameObject.SetActive ( false);
		
	}

	public void LoadAsync()
	{

		DPLoadScreen.Instance.OnStartLoadEventAddictive += (() =>
		{
			slider.gameObject.SetActive ( true);
		});
		
		DPLoadScreen.Instance.OnEndLoadEventAddictive += (() =>
		{
			slider.gameObject.SetActive ( false);
		});		

		DPLoadScreen.Instance.LoadLevelAddictive("AddictiveScene");

	}
	
	// Update is called once per frame
	void Update () {
		slider.value =  DPLoadScreen.Instance.Progress; 
	}
}
