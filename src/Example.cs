/*
 * Two button handlers ask the shared loader for different scenes and load screens.
 */
using UnityEngine;

public class Example : MonoBehaviour
{
	public void Loadlevel()
	{
		DPLoadScreen.Instance.LoadLevel("BigScene", false, "LoadScreen");
	}

	public void Loadlevel2()
	{
		DPLoadScreen.Instance.LoadLevel("garaj", true, "LoadScreenPressToContinue");
	}

}
