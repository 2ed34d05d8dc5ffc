using UnityEngine;
using UnityEngine.UI;

public class ProgressBar : MonoBehaviour {
	private Slider slider;
	// Use this for initialization
	void Start () {
		slider = GetComponent<Slider>();	
	}
	
	// Update is called once per frame
	void Update () {
		// Copies the loader's Progress each frame; the slider's min and max decide how it maps.
		slider.value =  DPLoadScreen.Instance.Progress; 
	}
}
