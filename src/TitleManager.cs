/*
 * The title-screen menu. Each button flips a visibility flag and restarts a coroutine that eases
 * one panel (title, stage list, options or guide) between two positions. Start plays random
 * background music and picks a random animal and background. When Bremens reports an open song,
 * Start jumps to that song's page and opens the stage panel. Every panel coroutine advances its
 * timer by a share of the gap to a target just above 1, so the timer crosses 1 in finite time and
 * the coroutine can stop itself.
 */
using UnityEngine;
using System.Collections;

public class TitleManager : MonoBehaviour {
	public Transform TitleObj;
	public Transform StageObj;
	public Transform OptionObj;

	public Transform GuideObj;
	public Transform GuideRollingPlateObj;

	public bool IsVisibleTitle; 
	public bool IsVisibleOption; 
	public bool IsVisibleStage; 

	public bool IsVisibleGuide; 
	public int GuidePage;

	public int StagePage = 1;

	public SpriteRenderer MyAnimal;
	public Sprite[] MyAnimals;

	public SpriteRenderer MyBackground0;

	public AudioClip[] BackMusic;

	public AudioClip AudioClip;

	void Awake(){
		AudioSource MyAudio = GetComponent<AudioSource>();
		// The integer Random.Range excludes 3, so BackMusic needs at least three clips.
		MyAudio.clip =  BackMusic[Random.Range(0,3)];
		MyAudio.Play();
	}

	void Start () {
		IsVisibleTitle = true;
		IsVisibleOption = false;
		IsVisibleStage = false;

		if (Bremens.instance.SongOpenCheck ()) {
			// Pages hold eight songs each, so song 13 lands on page 1. That page is found as a
			// child named by its number.
			int PageNo = Bremens.instance.GetSongNumber () / 8;
			Debug.Log("Song Page Number : " + PageNo);

			Transform Pages = StageObj.FindChild("Pages");
			if(Pages != null)
			{
				Pages.SendMessage("PageChanger", Pages.FindChild(PageNo.ToString()).gameObject, SendMessageOptions.DontRequireReceiver);
			}

			OnPlay();
		}

		PickupAnimal ();
		PickupBackground ();
	}

	public void OnTitle()
	{
		StopCoroutine ("OnTitleAction");
		StartCoroutine ("OnTitleAction");
		// StartCoroutine runs the coroutine up to its first yield at once, so it reads the old
		// flag. After the flip, the flag matches the state just animated to.
		IsVisibleTitle = !IsVisibleTitle;
	}

	public void OnPlay()
	{
		audio.PlayOneShot(AudioClip);

		StopCoroutine ("OnStageAction");
		StartCoroutine ("OnStageAction");
		IsVisibleStage = !IsVisibleStage;
		// Opening or closing the stage list also slides the title the other way.
		OnTitle ();
	}

	
	public void OnFreePlay()
	{
		Bremens.instance.SetSongNumber (999);
		Application.LoadLevel (1);
	}

	public void OnOption()
	{
		StopCoroutine ("OnOptionAction");
		StartCoroutine ("OnOptionAction");
		
		// Options are applied only on closing, while the flag still reads as open.
		if (IsVisibleOption) {
			Bremens.instance.SetOption ();
		}
		
		IsVisibleOption = !IsVisibleOption;
		OnTitle ();
	}

	public void OnGuide()
	{
		StopCoroutine ("OnGuideAction");
		StartCoroutine ("OnGuideAction");
		
		IsVisibleGuide = !IsVisibleGuide;
		OnTitle ();
	}

	public void OnGuidePageLeft()
	{
		// GuidePage stays within 0 and 1, so there are two guide pages.
		if (GuidePage > 0) {
			StartCoroutine ("OnGuidePageAction", true);
		}
	}

	public void OnGuidePageRight()
	{
		if (GuidePage < 1) {
			StartCoroutine ("OnGuidePageAction", false);
		}
	}

	IEnumerator OnGuidePageAction(bool IsLeft) {
		float timer = 0.0f;
		float StartVal;
		float EndVal;
		
		if (IsLeft) {
			// Pages sit 1200 units apart, so moving right from page 0 slides the plate from 0 to
			// -1200.
			StartVal = -(GuidePage * 1200);
			GuidePage--;
			EndVal = -(GuidePage * 1200);
		} else {
			StartVal = -(GuidePage * 1200);
			GuidePage++;
			EndVal = -(GuidePage * 1200);
		}

		for (;;) {
			// At 60 fps the first step is 1.02*8/60 ≈ 0.136. The gap shrinks by about 13% each
			// frame, so the timer passes 1 after about 28 frames, roughly half a second.
			timer += (1.02f - timer) * 8.0f * Time.deltaTime;
			
			GuideRollingPlateObj.transform.localPosition = new Vector2 (Mathf.Lerp(StartVal, EndVal, timer), 0);
			
			if(timer >= 1.0f) {
				// Mathf.Lerp clamps t, so any overshoot past 1 leaves the plate exactly at EndVal.
				StopCoroutine("OnGuidePageAction");
			}
			yield return null;
		}
	}

	public void OnDownload()
	{

	}

	public void OnPage(GameObject obj)
	{
		// The clicked object's name is the page number. Its parent's parent holds the "Page{n}"
		// children, and the old page's List is parked at y 2000 while the new one moves to y 600.
		if (StagePage != int.Parse (obj.name)) {
			Transform tr = obj.transform;
			Transform pos = tr.parent.parent.FindChild("Page" + StagePage.ToString()).transform.FindChild ("List");
			pos.localPosition = new Vector3 (pos.localPosition.x, 2000f, pos.localPosition.z);
			
			StagePage = int.Parse (obj.name);
			
			pos = tr.parent.FindChild ("List");
			pos.localPosition = new Vector3 (pos.localPosition.x, 600f, pos.localPosition.z);
		}
	}

	IEnumerator OnTitleAction() {
		float timer = 0.0f;
		float StartVal;
		float EndVal;
		
		// The title slides out to x 7 when it was visible and back to 0 when hidden, at the same
		// easing as the guide plate.
		if (IsVisibleTitle) {
			StartVal = 0;
			EndVal = 7.0f;
		} else {
			StartVal = 7.0f;
			EndVal = 0;
		}
		
		for (;;) {
			timer += (1.02f - timer) * 8.0f * Time.deltaTime;

			TitleObj.transform.localPosition = new Vector2 (Mathf.Lerp(StartVal, EndVal, timer), 0.56f);
			
			if(timer >= 1.0f) {
				StopCoroutine("OnTitleAction");
			}
			yield return null;
		}
	}

	IEnumerator OnOptionAction() {
		float timer = 0.0f;
		float StartVal;
		float EndVal;
		
		if (IsVisibleOption) {
			StartVal = 0;
			EndVal = 1200;
		} else {
			StartVal = 1200;
			EndVal = 0;
		}
		for (;;) {
			// A 1.2 target with rate 4 is slower: the first step is 0.08, and the timer passes 1
			// in about 26 frames at 60 fps.
			timer += (1.2f - timer) * 4.0f * Time.deltaTime;
			
			OptionObj.transform.localPosition = new Vector3 (0, Mathf.Lerp(StartVal, EndVal, timer), 0);
			
			if(timer >= 1.0f) {
				StopCoroutine("OnOptionAction");
			}
			yield return null;
		}
	}

	IEnumerator OnGuideAction() {
		float timer = 0.0f;
		float StartVal;
		float EndVal;
		
		if (IsVisibleGuide) {
			StartVal = 0;
			EndVal = -900;
		} else {
			StartVal = -900;
			EndVal = 0;
		}
		for (;;) {
			timer += (1.2f - timer) * 4.0f * Time.deltaTime;
			
			GuideObj.transform.localPosition = new Vector3 (0, Mathf.Lerp(StartVal, EndVal, timer), 0);
			
			if(timer >= 1.0f) {
				StopCoroutine("OnGuideAction");
			}
			yield return null;
		}
	}

	IEnumerator OnStageAction() {
		float timer = 0.0f;
		float StartVal;
		float EndVal;
		
		if (IsVisibleStage) {
			StartVal = 0;
			EndVal = 8.0f;
		} else {
			StartVal = 8.0f;
			EndVal = 0;
		}
		for (;;) {
			// A 1.05 target with rate 6 passes 1 in about 29 frames at 60 fps.
			timer += (1.05f - timer) * 6.0f * Time.deltaTime;
			
			StageObj.transform.localPosition = new Vector3 (0, Mathf.Lerp(StartVal, EndVal, timer), 0);
			
			if(timer >= 1.0f) {
				StopCoroutine("OnStageAction");
			}
			yield return null;
		}
	}
	public string UrlAndroid;
	public string UrlIphone;

	public virtual void OpenWebBrowser(string web) {
		Application.OpenURL (web);
	}

	private void PickupAnimal(){
		// Indices 0 to 7 are used, so MyAnimals needs at least eight sprites.
		MyAnimal.sprite =  MyAnimals [Random.Range (0, 8)];
	}

	private void PickupBackground(){
		// Indices 0 to 4 are used, so Bremens.instance.MyBacks0 needs at least five sprites.
		int No = Random.Range (0, 5);
		MyBackground0.sprite = Bremens.instance.MyBacks0 [No];
	}

	/// <summary>
	/// Opens whatever address is set in the UrlAndroid field.
	/// </summary>
	public void OnProUrl(){
		OpenWebBrowser (UrlAndroid);
	}

	public void OnBallUrl(){
		OpenWebBrowser ("https://play.google.com/store/apps/details?id=com.example.ballgame");
	}
}
