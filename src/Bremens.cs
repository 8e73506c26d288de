/*
 * Keeps a single object alive across scene loads that holds the chosen song, the instrument and
 * the menu flags. Any later copy destroys itself in Awake. The instrument number persists in
 * PlayerPrefs, and GameManager reads it and the song number when a play scene starts.
 */
using UnityEngine;

public class Bremens : MonoBehaviour {
	public static Bremens instance;
	private int SongNumber;
	public int InstrumentNumber;
	public int IsMusicMode;
	public Transform CheckList;

	public Sprite[] MyBacks0;
	bool bBackTitle = false;
	// Use this for initialization
	void Awake(){
		Screen.SetResolution (1280, 800, false);
		if (instance != null) {
			Destroy (this.gameObject);
			return;
		} else {
			instance = this;
			DontDestroyOnLoad (instance);
		}
		InstrumentNumber = PlayerPrefs.GetInt ("InstrumentNumber");
	}

	public void SetSongNumber(int sn){
		SongNumber = sn;
	}

	public int GetSongNumber(){
		return SongNumber;
	}

	public void SetInstrumentNumber(int sn){
		InstrumentNumber = sn;
		PlayerPrefs.SetInt ("InstrumentNumber", InstrumentNumber);
	}
	
	public int GetInstrumentNumber(){
		return InstrumentNumber;
	}

	public void OnMusicModeActivate(GameObject obj){
		// Takes the integer after the first five characters of the clicked object's name; a
		// non-numeric tail throws.
		IsMusicMode = int.Parse (obj.name.Substring (5));
	}

	public void SetOption(){
		PlayerPrefs.SetInt ("IsMusicMode", IsMusicMode);
	}

	public void SetOpenSong(){
		bBackTitle = true;
	}

	public void SetCloseSong (){
		bBackTitle = false;
	}

	public bool SongOpenCheck(){
		return bBackTitle;
	}
}
