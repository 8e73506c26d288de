/*
 * Makes a sprite behave as a button. Pressing fades the target sprite toward dark and releasing
 * fades it back. A full click plays an optional clip and sends FuncName to FuncTarget, passing
 * this object.
 */
using UnityEngine;
using System.Collections;

public class GUIButton : MonoBehaviour {
	public SpriteRenderer SpriteTarget;
	public GameObject FuncTarget;
	public string FuncName;
	bool IsDown = false;
	public AudioClip AudioClip;


	void Start () {
		if (FuncName == null) {
			Debug.LogError("Func Name is NULL. Object name : " + this.name);		
		}
	}

	void  OnMouseDown(){
		IsDown = true;
		StopCoroutine ("tweenColor");
		StartCoroutine ("tweenColor");
	}

	void  OnMouseUp(){
		IsDown = false;
		StopCoroutine ("tweenColor");
		StartCoroutine ("tweenColor");
	}

	void OnMouseUpAsButton(){
		if (AudioClip != null) {
			audio.PlayOneShot (AudioClip);
		}

		StopCoroutine ("tweenColor");
		// The button object goes along with the message, which lets a receiver such as
		// GameManager.ChangeInstrument read its name.
		FuncTarget.SendMessage(FuncName, this.gameObject);
	}
	
	IEnumerator tweenColor(){
		if (SpriteTarget == null) {
			StopCoroutine("tweenColor");
			yield return null;
		}

		float timer = 0;
		float StartVal;
		float EndVal;
		if (IsDown) {
			StartVal = 1.00f;
			EndVal = 0.2f;
		}
		else {
			StartVal = 0.2f;
			EndVal = 1.00f;
		}

		while(true){
			// At 5 per second the fade between brightness 1.0 and 0.2 takes about 0.2 s.
			timer += Time.deltaTime * 5.0f ;
			float temp = Mathf.Lerp (StartVal, EndVal, timer);
			SpriteTarget.color = new Color(temp, temp, temp);

			if (timer >= 1) {
				StopCoroutine("tweenColor");
			}

			yield return null;
		}
	}
}
