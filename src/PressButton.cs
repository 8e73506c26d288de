/*
 * A piano key played by 2D trigger contacts. Entering shows the pressed sprite, which comes from
 * the GameManager, tells the parent which key this is, and plays the clip at full volume. Leaving
 * hides the sprite and reports the release. A hold shorter than 2.4 s starts a volume fade that
 * runs faster the shorter the hold was. AutoSound sets up a scripted press: its length decides
 * when the fade is scheduled on the next enter, and the flag is cleared again on exit.
 */
using UnityEngine;
using System.Collections;

public class PressButton : MonoBehaviour {
	private static GameManager GM;
	private GameObject SprPress;
	private SpriteRenderer SprPressRen;
	
	private GameObject SprSyllable;

	private float PressTime;
	private bool bAutoSound;

	public AudioClip[] Myclip;

	private AudioSource MyAudio;
	
	void Start () {
		GM = FindObjectOfType<GameManager> ();
		// Child order matters here: index 0 must be the press sprite and index 1 the syllable
		// label.
		SprSyllable = transform.GetChild (1).gameObject;
		SprPress = transform.GetChild (0).gameObject;
		SprPressRen = SprPress.GetComponent<SpriteRenderer> ();
		MyAudio = GetComponent<AudioSource> ();
	}
	
	void OnTriggerEnter2D(Collider2D trg){
		this.CancelInvoke ("StartFadeOut");

		SprPressRen.sprite = GM.GetSwapSpriteButton ();
		SprPress.SetActive (true);

		// The key's GameObject name must parse as an integer, or int.Parse throws before any sound
		// plays.
		transform.parent.SendMessage ("PressPiano", int.Parse(transform.name));
		StopSound ();

		// For a manual press, the start time is stored so exit can work out the hold. In auto mode
		// PressTime already holds the length given to AutoSound.
		if (!bAutoSound) {
			PressTime = Time.time;
		} 
		else {
			if(PressTime < 2.4f) {
				Invoke("StartFadeOut", PressTime);
			}
		}

		audio.PlayOneShot (audio.clip);
		audio.volume = 1.0f;
	}

	public void StopSound(){
		StopCoroutine ("FadeOut");
		audio.Stop ();
	}

	void OnTriggerExit2D(Collider2D trg){
		SprPress.SetActive (false);
		transform.parent.SendMessage ("UnPressPiano", int.Parse(transform.name));

		if (!bAutoSound) {
			// PressTime changes here from a start time into the hold duration in seconds.
			PressTime = Time.time - PressTime;
			if(PressTime < 2.4f) {
				StartCoroutine("FadeOut");
			}
		}
		else {
			bAutoSound = false;
		}
	}

	IEnumerator FadeOut() {
		float timer = 0.0f;

		// The fade speed is (3.2 - hold) * 1.35 per second. A 0.2 s hold gives 4.05/s, so silence
		// comes in about 0.25 s. A 2.3 s hold gives about 1.2/s, or roughly 0.8 s.
		PressTime = 3.2f - PressTime;

		for (;;) {
			timer += PressTime * Time.deltaTime * 1.35f;
			MyAudio.volume = Mathf.Lerp(1.0f, 0.0f, timer);
			
			// Once the lerp reaches zero volume, the coroutine stops itself by name at its next
			// yield.
			if(timer >= 1.0f) {
				StopCoroutine("FadeOut");
			}
			yield return null;
		}
	}

	/// <summary>
	/// Call this before the trigger enter. The length is how long, in seconds, the note sounds
	/// before it fades.
	/// </summary>
	public void AutoSound(float length){
		PressTime = length;
		bAutoSound = true;
	}

	void StartFadeOut(){
		StartCoroutine ("FadeOut");
	}

	public void ChangeMusic(int No)
	{
		print ("ChangeMusic : " + No);
		audio.clip = Myclip [No];
	}

	public void SyllableNamesOn(){
		SprSyllable.SetActive (true);
	}
	public void SyllableNamesOff(){
		SprSyllable.SetActive (false);
	}
	public bool SyllableNamesIsOn(){
		return SprSyllable.activeSelf;
	}
}
