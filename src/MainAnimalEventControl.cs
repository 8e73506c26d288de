/*
 * Swaps this object's sprite for one of TitleManager.MyAnimals 0–7 at random, taking the
 * TitleManager from the root object.
 */
using UnityEngine;

public class MainAnimalEventControl : MonoBehaviour {
	TitleManager title;

	// Use this for initialization
	void Start () {
		title = this.transform.root.GetComponent<TitleManager>();
	}

	public void ChangeAnimal(){
		this.gameObject.GetComponent<SpriteRenderer>().sprite = title.MyAnimals[Random.Range(0,8)];
	}
}
