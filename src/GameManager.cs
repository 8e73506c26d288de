/*
 * Runs a play scene. It gathers the ten piano keys and eight animals, then loads the chosen song
 * from MC as parallel arrays of keys and step times. As keys are played, Cur_index advances
 * through those arrays. Manual play runs PressPiano, then AnimalPlay, delayBeforePlayInKeys and
 * PlayInKeys, which prompts the next key. Auto play runs AnimalPlayAuto, which presses keys
 * through FinManager. MC.S and MC.M entries are waited out for their step time without prompting,
 * and MC.E ends the song through EndGame. A song number of 999 switches to free play with no
 * sequence.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour {
    private static float AnimalMoveTime = 0.2f;
	public static int AnimalsKind = 8;

	public SpriteRenderer MyBackground0;
	public GameObject FingerMng; 
	public FingerManager FinManager;
	public PressButton[] mPiano;
	public AnimalComponent[] Keys;
	public int BeforeKeysNo = 0;
	private int Keys_Index;
	public int Cur_index;
	public int MusicNo;
	public string SongTitle;
	public int[] MusicKeys;
	public float[] MusicKeysTime;
	private PressButton[] KeyChild;

	public Sprite[] SwapImages;
	public Sprite[] SwapImagesButton;

	public MusicClass MC;
	private int NoInstrument;
	public Transform InstrumentParent; // For allow instrument selecting object.
	private UIImageButton SelectedInstrumentBtn;
	public bool IsAutoMusic;
	public bool IsFreePlay;
	public bool IsNoteVisible = true;
	public bool HideKeysObj;
	public Transform HideMenu;
	public bool bl_HideMenu = false;
	public GameObject EndParticle;
	bool IsEnd = false;
	// audio
	public AudioClip AudioClip;
	public AudioClip[] GameMenuSound;
	public UIImageButton BtnBase;
	public UIImageButton BtnNoteVisible;
	// Note
	public NoteManager NoteMng;
	// End Stemp
	public Transform EndStemp;
	public Sprite[] EndStempSpr;

	void Awake() {
		NoInstrument = Bremens.instance.GetInstrumentNumber ();
		// Expects exactly ten PressButton children. The loop below uses all ten slots, and an
		// eleventh child would not fit.
		KeyChild = new PressButton[10];
		int KeyNo = 0;
		foreach( PressButton Key in this.transform.GetComponentsInChildren<PressButton>() ){
			KeyChild[KeyNo] = Key;
			KeyNo++;
		}
		// Load Instrument.
		for (int i=0; i<10; i++) {
			KeyChild[i].ChangeMusic(NoInstrument);
		}
		// Temp Buttom Color Change
		SelectedInstrumentBtn = InstrumentParent.GetChild(NoInstrument).GetComponent<UIImageButton>();
		SelectedInstrumentBtn.normalSprite = "button1";
		SelectedInstrumentBtn.target.spriteName = "button1";

		// Load Finder
		FinManager = FingerMng.GetComponent<FingerManager>();

		// Load Animal
		Keys = new AnimalComponent[AnimalsKind];
		// Takes the first eight children of the AnimalGroup-tagged object, in child order.
		Transform AnimalGroup =  GameObject.FindGameObjectWithTag("AnimalGroup").transform;
		for (int u=0;u<AnimalsKind;u++) {
			Keys[u] = AnimalGroup.GetChild(u).GetComponent<AnimalComponent>();
			Keys[u].SetSwapImg(this);
		}
		
		// set Key array member initial.
		Keys_Index = 0;
		// Key Music index number.
		Cur_index = 0;
		// Get select Music number.
		MusicNo = Bremens.instance.GetSongNumber();
		// Song number 999 selects free play. The auto-play button, the note button and the note
		// panel are destroyed, and no song is loaded.
		if (MusicNo == 999) {
			IsFreePlay = true;
			Destroy(BtnBase.gameObject);
			Destroy(BtnNoteVisible.gameObject);
			Destroy(NoteMng.transform.parent.gameObject);
		} else {
			IsFreePlay = false;
			MC.PlayBaseMusic();
			// open music
			MC.OpenMusic(MusicNo, out MusicKeys);
			if (MusicKeys[0] != MC.E) {
			} else {
				Debug.LogError("Music is null");
			}
			// open Music time
			MC.OpenMusic_FlowTime(MusicNo, out MusicKeysTime);
			if (MusicKeys[0] != MC.E) {
				
			} else {
				Debug.LogError("MusicTime is null");
			}

			// Save Song Title
			UILabel SongNameLabel = GameObject.FindWithTag("SongTitle").GetComponent<UILabel>();
			SongTitle = MC.OpenMusic_SongTitle(MusicNo);
			if(SongTitle != null){
				// MusicNo starts at zero, so song 0 is shown as "1. title".
				SongTitle = string.Format("{0}. {1}", MusicNo+1, SongTitle);
				SongNameLabel.text = SongTitle;
			}

			// Initialize NoteManager
			NoteMng.Initialize(this, MusicKeys.Length);

			Invoke ("StartGame", 0.2f);
		}
		// Initialize the Game.
		IsEnd = false;
		HideKeysObj = false;
		// The integer Random.Range excludes its maximum and yields 0–4, so MyBacks0 needs at least
		// five sprites.
		int BackNumber = Random.Range (0, 5);
		MyBackground0.sprite = Bremens.instance.MyBacks0 [BackNumber];
	}

	void StartFreePlay(){
		IsFreePlay = true;
	}

	public void ChangeInstrument(GameObject obj){
		if (obj != null) {
			// The clicked button's name must be a plain number. int.Parse throws on anything else
			// before the 0–9 check runs.
			int ValidNumber = int.Parse (obj.name);
			if (ValidNumber >= 0 && ValidNumber <=9) {
				NoInstrument = ValidNumber;
			} else {
				Debug.LogError("Exeption Error in ChangeInstrument.");
				return;
			}
		}
	
		for (int i=0; i<10; i++) {
			KeyChild[i].ChangeMusic(NoInstrument);
		}
		// Temp Buttom Color Change
		SelectedInstrumentBtn.normalSprite = "button0";
		SelectedInstrumentBtn.target.spriteName = "button0";
		SelectedInstrumentBtn = obj.GetComponent<UIImageButton>();
		SelectedInstrumentBtn.normalSprite = "button1";
		SelectedInstrumentBtn.target.spriteName = "button1";
	}

	// Game Control parameter
	void StartGame(){
		if (IsAutoMusic) {
			StartCoroutine("AnimalPlayAuto");
		} else {
			// Skips leading S and M entries so that the first prompt is a real key. For [S, M, 4,
			// …], Cur_index starts at 2.
			for(; ;Cur_index++){
				if(MusicKeys [Cur_index] == MC.S || MusicKeys [Cur_index] == MC.M)
				{
					continue;
				}
				else{
					break;
				}
			}
			PlayInKeys ();
		}
	}

	void EndGame(){
		EndStemp.GetComponent<SpriteRenderer> ().sprite = EndStempSpr [Random.Range (0, 3)];
		StartCoroutine ("EndStempMoving");
		if (IsNoteVisible) {
			OnNoteVisible();
		}
		for (int i=0; i<AnimalsKind; i++) {
			// Passes 1–8, so the animals line up over keys 1–8, and animal i shows sprite i.
			Keys [i].EndingMoving(i+1);
		}
		EndParticle.SetActive (true);
		IsEnd = true;
		audio.PlayOneShot (AudioClip);
	}

	// Music Play
	public void PressPiano(int No){
		// set temp flag.
		mPiano [BeforeKeysNo].SendMessage ("StopSound");
		BeforeKeysNo = No;
		// Piano Play
		if (IsEnd) {
			return;
		}

		// The next animal in the rotation rises over any pressed key. Only the expected key
		// advances the song.
		Keys [Keys_Index].PlayIn (No);
		KeyIndexIcr ();
		if (IsFreePlay) {
			mPiano [No].SendMessage ("SyllableNamesOn");
		} else if (!IsAutoMusic && MusicKeys [Cur_index] == No) {
			AnimalPlay ();
			// Avoid Dup.
			if (mPiano [No].SyllableNamesIsOn ()){
				mPiano [No].SendMessage ("SyllableNamesOff");
			}
		}
	}

	public void UnPressPiano(int No){
		// Piano Stop
		if (IsEnd) {
			return;
		}

		// Lowers every animal standing over the released key. Quick repeats can leave more than
		// one animal there.
		for(int i=0; i<AnimalsKind; i++){
			if(Keys[i].MyKey == No){
				Keys[i].PlayOut();
			}
		}
		if (IsAutoMusic) {
			// Auto Mode.
			if ( mPiano [No].SyllableNamesIsOn ())
				mPiano [No].SendMessage ("SyllableNamesOff");
		} else if (IsFreePlay) {
			//Free Mode
			mPiano [No].SendMessage ("SyllableNamesOff");
		} else {
			// "else" reson is that when you make mistake. You must press same key again at once.
		}
	}

	// Play Auto Mode
	public void AnimalPlay(){
		// Moves past the key just played. delayBeforePlayInKeys handles the next entry 0.2 s
		// later.
		Cur_index++;
		Invoke ("delayBeforePlayInKeys" , 0.2f);
	}

	void delayBeforePlayInKeys(){
		// An S or M entry at index k waits MusicKeysTime[k], moves Cur_index to k+1 and calls this
		// method again. Consecutive S and M entries therefore chain their waits.
		if (MusicKeys [Cur_index] == MC.S) {
			Invoke ("delayBeforePlayInKeys", MusicKeysTime [Cur_index]);
			NoteMng.GoingStep(Cur_index - 1);
			Cur_index++;			
		}
		else if (MusicKeys [Cur_index] == MC.M) {
			Invoke ("delayBeforePlayInKeys", MusicKeysTime [Cur_index]);
			NoteMng.GoingStep(Cur_index - 1);
			Cur_index++;
		}
		else if (MusicKeys [Cur_index] == MC.E) {
			EndGame();
		} else {
			// The note display steps to the entry before the new prompt.
			NoteMng.GoingStep(Cur_index - 1);
			PlayInKeys ();
		}
	}

	IEnumerator AnimalPlayHard(){
		while (true) {
			if (MusicKeys [Cur_index] > MC.S) { //end
				StopCoroutine("AnimalPlayHard");
				Invoke ("EndGame", 1.3f);
				// playNextScene
				break;
			}
			if (MusicKeys [Cur_index] != MC.S || MusicKeys [Cur_index] != MC.M )
			{
				PlayInKeys ();
			}
			yield return new WaitForSeconds (MusicKeysTime [Cur_index]);
			Cur_index++;
			KeyIndexIcr();
		}
	}

	IEnumerator AnimalPlayAuto(){
		while (true) {
			// At MC.E the coroutine stops and EndGame runs 1.3 s later.
			if (MusicKeys [Cur_index] == MC.E) { //end
				StopCoroutine("AnimalPlayAuto");
				Invoke ("EndGame", 1.3f);
				// playNextScene
				break;
			}
			if (MusicKeys [Cur_index] != MC.S && MusicKeys [Cur_index] != MC.M ) {
				PlayInKeys ();
				// The finger holds the key for 60% of the step, so a 0.5 s step gives a 0.3 s
				// press.
				FinManager.AutoPianoPress (MusicKeys [Cur_index], MusicKeysTime [Cur_index] * 0.6f);
			}
			// Waits the full step time even for S and M entries, which are not played.
			yield return new WaitForSeconds (MusicKeysTime [Cur_index]);
			Cur_index++;
			KeyIndexIcr();
			// After the increment, the note display follows the entry that has just finished.
			NoteMng.GoingStep(Cur_index - 1);
		}
	}

	void PlayInKeys(){
		// The key sounds for the current entry's step time, and its syllable label is turned on as
		// the prompt.
		mPiano [MusicKeys [Cur_index]].AutoSound (MusicKeysTime [Cur_index]);
		mPiano [MusicKeys [Cur_index]].SyllableNamesOn ();
	}

	void KeyIndexIcr(){
		Keys_Index++;
		// Rotates through eight animals: index 7 wraps to 0, so the ninth press reuses the first
		// animal.
		if (Keys_Index >= AnimalsKind) {
			Keys_Index=0;
		}
	}

	public void OnMainButton(){
		// Records whether this scene played a song (true) or free play (false) before loading
		// scene 0.
		if (!IsFreePlay) {
			Bremens.instance.SetOpenSong ();
		} else {
			Bremens.instance.SetCloseSong ();
		}
		Bremens.instance.SetInstrumentNumber (NoInstrument);
		Application.LoadLevel (0);
	}

	public void OnRepeatButton(){
		if (!IsFreePlay) {
			Application.LoadLevel (1);
		}
	}

	public void OnPressMenu(){
		if (!bl_HideMenu) {
			// Piano input pauses while the menu is open and resumes when it closes.
			FingerMng.SendMessage("PausePiano");
			StartCoroutine("OpenMenu");
			audio.PlayOneShot (GameMenuSound [0]);
		} else {
			FingerMng.SendMessage("ResumePiano");
			StartCoroutine("CloseMenu");
			audio.PlayOneShot (GameMenuSound [1]);
		}
	}

	IEnumerator OpenMenu(){
		float timer = 0.0f; 
		while (true) {
			// Eases toward 1.05 so that timer passes 1.0 in finite time. Each frame adds
			// 3.5·(1.05−timer)·deltaTime, about 0.061 on the first 60 fps frame and less after
			// that. The menu slides from x 0 to x −980.
			timer += (1.05f-timer) * 3.5f * Time.deltaTime;
			HideMenu.localPosition = new Vector3  (Mathf.Lerp (0.0f, -980.0f, timer), 
			                                       HideMenu.localPosition.y, 0);
			if(timer >= 1.0f){
				bl_HideMenu = true;
				StopCoroutine("OpenMenu");
			}
			yield return null;
		} 
	}
	
	IEnumerator CloseMenu(){
		float timer = 0.0f; 
		while (true) {
			timer +=(1.05f-timer) * 3.5f * Time.deltaTime;
			HideMenu.localPosition = new Vector3  (Mathf.Lerp (-980.0f, 0.0f, timer), 
			                                       HideMenu.localPosition.y, 0);
			if(timer >= 1.0f){
				bl_HideMenu = false;
				StopCoroutine("CloseMenu");
			}
			yield return null;
		} 
	}

	public void OnBaseMusic(){
		if (IsEnd)
			return;

		IsAutoMusic = !IsAutoMusic;
		if (IsAutoMusic) {
			// A prompt or pause still pending from manual play would run beside the auto play.
			CancelInvoke ();
			BtnBase.normalSprite = "button_sound";
			BtnBase.pressedSprite = "button_sound1";
			BtnBase.target.spriteName = "button_sound";
		} else {
			StopCoroutine("AnimalPlayAuto");
			// On a switch to manual play at an S or M entry, the wait chain resumes. Otherwise
			// Cur_index steps back one, so AnimalPlay's increment lands on the same entry and
			// prompts it.
			if( MusicKeys [Cur_index] == MC.M || MusicKeys [Cur_index] == MC.S )
			{
				delayBeforePlayInKeys();
			}
			else {
				if(Cur_index != 0)
					Cur_index -= 1;
				AnimalPlay();
			}
			BtnBase.normalSprite = "button_sound1";
			BtnBase.pressedSprite = "button_sound";
			BtnBase.target.spriteName = "button_sound1";
		}
		// Restarts play in auto mode; manual mode goes on above, through AnimalPlay or the pause
		// chain.
		if (IsAutoMusic)
			StartGame();
	}

	public void OnNoteVisible(){
		// IsNoteVisible changes only when the slide finishes, so during a slide the button still
		// acts on the old value.
		if (IsNoteVisible) {
			StartCoroutine("CloseNotes");
			BtnNoteVisible.normalSprite = "button_pianoonoff";
			BtnNoteVisible.pressedSprite = "button_pianoonoff1";
			BtnNoteVisible.target.spriteName = "button_pianoonoff1";
		} else {
			StartCoroutine("OpenNotes");
			BtnNoteVisible.normalSprite = "button_pianoonoff1";
			BtnNoteVisible.pressedSprite = "button_pianoonoff";
			BtnNoteVisible.target.spriteName = "button_pianoonoff";
		}
	}
	
	IEnumerator OpenNotes(){
		float timer = 0.0f; 
		while (true) {
			timer += (1.05f-timer) * 3.5f * Time.deltaTime;
			NoteMng.transform.parent.localPosition = new Vector2  (NoteMng.transform.parent.localPosition.x, 
			                                                  Mathf.Lerp (275.0f, -25.0f, timer));
			if(timer >= 1.0f){
				IsNoteVisible = true;
				StopCoroutine("OpenNotes");
			}
			yield return null;
		} 
	}
	
	IEnumerator CloseNotes(){
		float timer = 0.0f; 
		while (true) {
			timer +=(1.05f-timer) * 3.5f * Time.deltaTime;
			NoteMng.transform.parent.localPosition = new Vector2  (NoteMng.transform.parent.localPosition.x, 
			                                                  Mathf.Lerp (-25.0f, 275.0f, timer));
			if(timer >= 1.0f){
				IsNoteVisible = false;
				StopCoroutine("CloseNotes");
			}
			yield return null;
		} 
	}

	IEnumerator EndStempMoving(){
		float timer = 0.0f; 
		while (true) {
			// Eases toward 1.2, and the stamp rises from y −6.2 to −1.0; Lerp clamps t at 1.
			timer +=(1.2f-timer) * 2.5f * Time.deltaTime;
			EndStemp.localPosition = new Vector2  (EndStemp.localPosition.x, 
			                                         Mathf.Lerp (-6.2f, -1.0f, timer));
			if(timer == 1.0f){
				IsNoteVisible = true;
				StopCoroutine("EndStempMoving");
			}
			yield return null;
		} 
	}

	//SwapSprites
	public Sprite GetSwapSprite(){
		// The integer Random.Range gives 0–7, covering all eight animal sprites.
		return SwapImages [Random.Range (0, GameManager.AnimalsKind)];
	}

	public Sprite GetSwapSprite(int No){
		return SwapImages [No];
	}

	public Sprite GetSwapSpriteButton(){
		// Picks one of the first three button sprites.
		return SwapImagesButton [Random.Range (0, 3)];
	}
}
