// The host's part: scene 1, the game, built from src/'s classes with the fields that the Unity
// inspector would set: ten keys, eleven fingers, eight animals, the notes bar and the menus.
using System.Linq;
using UnityEngine;
using static Build;

/// <summary>
/// Builds the game scene in one pass and hands each part to the GameManager: the music object both
/// managers share, a row of keys, the finger group, the tagged animal group, the notes bar with its
/// note prefab, and buttons whose handler names go to the root. Engine.Load runs it with building
/// set, so no Awake runs until every reference below is filled.
/// </summary>
static class GameScene
{
	// Where FingerManager puts a finger for each key; the keys stand there in a row.
	static readonly float[] KeyX = { -5.87f, -4.46f, -3.17f, -1.98f, -0.66f, 0.61f, 1.904199f, 3.25f, 4.41f, 5.79f };
	/// <summary>
	/// Keys and the finger group share this row; the animals sit one unit higher, at y -1.
	/// </summary>
	const float KeyY = -2;

	public static void Build()
	{
		MainCamera();

		GameObject music = Obj("Music");
		MusicClass mc = music.AddComponent<MusicClass>();
		mc.ABaseObj = music.AddComponent<AudioSource>();
		// The same 60-second clip goes into the source and into Abase, so the source already holds
		// the base track.
		mc.ABaseObj.clip = mc.Abase = new AudioClip("base", 60);

		GameObject root = Obj("Game");
		root.AddComponent<AudioSource>();
		GameManager gm = root.AddComponent<GameManager>();
		gm.MC = mc;
		gm.AudioClip = new AudioClip("end", 2);
		gm.GameMenuSound = new[] { new AudioClip("menu_open", 0.3f), new AudioClip("menu_close", 0.3f) };
		gm.SwapImages = Sprites("swap", 8);
		gm.SwapImagesButton = Sprites("press", 3);
		gm.EndStempSpr = Sprites("stamp", 3);
		gm.MyBackground0 = Image(Obj("Background"), "back0", -10);
		gm.mPiano = new PressButton[10];
		for (int k = 0; k < 10; k++)
		{
			GameObject key = Obj(k.ToString(), root.transform, KeyX[k], KeyY);
			key.AddComponent<AudioSource>();
			key.AddComponent<BoxCollider2D>().size = new Vector2(1, 1.5f);
			gm.mPiano[k] = key.AddComponent<PressButton>();
			// ToArray runs the query now, while k still holds this key's index; key 2 with
			// instrument 5 gets clip key2_inst5.
			gm.mPiano[k].Myclip = Enumerable.Range(0, 10).Select(n => new AudioClip("key" + k + "_inst" + n, 1.5f)).ToArray();
			// Press and Name start hidden; SetActive awakens nothing while the scene is still
			// building.
			Image(Obj("Press", key.transform), "press0", 2).gameObject.SetActive(false);
			Image(Obj("Name", key.transform), "name" + k, 3).gameObject.SetActive(false);
		}

		GameObject fingers = Obj("Fingers", null, 0, KeyY);
		FingerManager fm = fingers.AddComponent<FingerManager>();
		fm.FinReadyPosition = 9;
		fm.MaxHeight = 0;
		// f runs 0 to 10, eleven fingers, each parked at x 9, past the last key's box (5.29 to
		// 6.29), so nothing overlaps at start.
		for (int f = 0; f <= 10; f++)
			Obj("F" + f, fingers.transform, fm.FinReadyPosition, 0).AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.2f);
		gm.FingerMng = fingers;

		GameObject animals = Obj("Animals", null, -6.498f, KeyY + 1);
		animals.tag = "AnimalGroup";
		for (int a = 1; a <= 8; a++)
		{
			GameObject animal = Obj("Animal_" + a, animals.transform);
			Image(animal, "swap" + (a - 1), 1);
			animal.AddComponent<Animator>();
			animal.AddComponent<AnimalComponent>();
		}

		GameObject bar = Obj("NotesBar", null, 0, -25);
		GameObject notes = Obj("Notes", bar.transform);
		NoteManager nm = notes.AddComponent<NoteManager>();
		nm.MC = mc;
		nm.Rolling = Obj("Rolling", notes.transform).transform;
		nm.noteSprite = Enumerable.Range(0, 8).Select(i => "note" + i).Concat(new[] { "bar", "ledger" }).ToArray();
		nm.noturnSprite = Enumerable.Range(0, 8).Select(i => "noteDown" + i).ToArray();
		nm.restSprite = Enumerable.Range(0, 8).Select(i => "rest" + i).ToArray();
		UIAtlas atlas = new UIAtlas();
		foreach (string name in nm.noteSprite.Concat(nm.noturnSprite).Concat(nm.restSprite))
			atlas.spriteList.Add(new UIAtlas.Sprite { name = name, inner = new Rect(0, 0, 20 + name.Length, 60) });
		GameObject prefab = Obj("Note");
		prefab.AddComponent<UISprite>().atlas = atlas;
		// Prefab takes the note out of the object list, so it is never found or awakened and
		// serves only as the source for Instantiate.
		nm.PrefabNote = Engine.Prefab(prefab);
		Obj("Staff", bar.transform).AddComponent<UITiledSprite>().spriteName = "staff";
		GameObject songTitle = Obj("SongTitle", bar.transform, -400, 60);
		songTitle.tag = "SongTitle";
		songTitle.AddComponent<UILabel>();
		gm.NoteMng = nm;

		Button("Menu", null, root, "OnPressMenu", 6, 3.5f);
		gm.BtnBase = ImageButton("BtnBase", null, root, "OnBaseMusic", "button_sound1", 4.5f, 3.5f);
		gm.BtnNoteVisible = ImageButton("BtnNoteVisible", null, root, "OnNoteVisible", "button_pianoonoff", 3, 3.5f);
		gm.HideMenu = Obj("HideMenu").transform;
		Button("Main", gm.HideMenu, root, "OnMainButton", -5, 3.5f);
		Button("Repeat", gm.HideMenu, root, "OnRepeatButton", -3.5f, 3.5f);
		gm.InstrumentParent = Obj("InstrumentParent", gm.HideMenu, -2, 3.5f).transform;
		for (int n = 0; n < 10; n++)
			ImageButton(n.ToString(), gm.InstrumentParent, root, "ChangeInstrument", "button0", n * 0.5f, 0);

		// At y -6.2 the stamp starts below the camera's view, which spans y -4 to 4.
		gm.EndStemp = Obj("EndStemp", null, 0, -6.2f).transform;
		Image(gm.EndStemp.gameObject, "stamp0", 20);
		gm.EndParticle = Obj("EndParticle");
		gm.EndParticle.SetActive(false);
	}
}
