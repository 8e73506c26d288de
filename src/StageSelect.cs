/*
 * A click stores this object's fixed song number and loads scene 1.
 */
using UnityEngine;

public class StageSelect : MonoBehaviour {
	public int MyNumber;

	void OnClick()
	{		
		Bremens.instance.SetSongNumber (MyNumber);
		Application.LoadLevel (1);
	}
}
