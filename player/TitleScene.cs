// The host's part: scene 0, the title with the song picker, options and guide, built from src/'s
// classes with the fields that the Unity inspector would set.
using UnityEngine;
using static Build;

/// <summary>
/// Builds the title scene with the title buttons in view and the stage picker, options and guide
/// placed far off, each handed to TitleManager as a transform. Buttons send their handler names to
/// the root's TitleManager, the tabs and song buttons to SongsPageControl, and the music-mode
/// buttons to whichever Bremens was chosen.
/// </summary>
static class TitleScene
{
	public static void Build()
	{
		MainCamera();

		GameObject bremensObj = Obj("Bremens");
		bremensObj.AddComponent<Bremens>().MyBacks0 = Sprites("back", 5);
		// The option buttons talk to the Bremens that lives on across scenes.
		GameObject bremens = Bremens.instance != null ? Bremens.instance.gameObject : bremensObj;

		GameObject root = Obj("TitleRoot");
		root.AddComponent<AudioSource>();
		TitleManager title = root.AddComponent<TitleManager>();
		title.BackMusic = Clips("title", 3, 30);
		title.AudioClip = new AudioClip("click", 0.2f);
		title.MyAnimals = Sprites("animal", 8);
		title.UrlAndroid = "https://example.com/piano/android";
		title.MyBackground0 = Image(Obj("Background", root.transform), "back0");
		GameObject animal = Obj("Animal", root.transform, -3, -1);
		title.MyAnimal = Image(animal, "animal0", 1);
		animal.AddComponent<MainAnimalEventControl>();
		animal.AddComponent<Animator>();

		title.TitleObj = Obj("Title", root.transform, 0, 0.56f).transform;
		// Six name and handler pairs; with i even, y = 2 - 0.4i places Play at 2 and Ball at -2,
		// 0.8 apart.
		string[] titleButtons = { "Play", "OnPlay", "FreePlay", "OnFreePlay", "Option", "OnOption", "Guide", "OnGuide", "Pro", "OnProUrl", "Ball", "OnBallUrl" };
		for (int i = 0; i < titleButtons.Length; i += 2)
			Button(titleButtons[i], title.TitleObj, root, titleButtons[i + 1], 3, 2 - i * 0.4f);

		// StageObj starts at y 8, above the main camera's view of y -4 to 4.
		title.StageObj = Obj("StageObj", root.transform, 0, 8).transform;
		Button("Title", title.StageObj, root, "OnPlay", -5.5f, 3.5f);
		GameObject pages = Obj("Pages", title.StageObj);
		pages.AddComponent<AudioSource>();
		SongsPageControl songs = pages.AddComponent<SongsPageControl>();
		songs.AudioClip = new AudioClip("page", 0.3f);
		songs.mMold = Sprites("mold", 7);
		songs.mPageMold = Image(Obj("Mold", pages.transform), "mold0", 9);
		for (int p = 0; p < 7; p++)
		{
			GUIButton tab = Button(p.ToString(), pages.transform, pages, "PageChanger", -4.5f + p * 1.5f, 2.5f);
			// Tab 0 gets order 8 and tab p gets 7 - p, so later tabs sit lower, all under the mold
			// at 9.
			tab.SpriteTarget.sortingOrder = p == 0 ? 8 : 7 - p;
			if (p > 0) tab.transform.localScale = new Vector3(0.8f, 0.9f, 1);
			GameObject list = Obj("List" + p, pages.transform);
			// Songs p*8 to p*8+7, stopped at 48, so the last list holds only s48; s13 lands at x
			// -1, y -1.
			for (int s = p * 8; s < 49 && s < p * 8 + 8; s++)
				Button("s" + s.ToString("00"), list.transform, pages, "OnSelctSong", -3 + (s % 4) * 2, 1 - (s % 8 / 4) * 2);
			list.SetActive(p == 0);
		}
		Transform topLeft = Obj("TopLeft", pages.transform, -4, 2).transform;
		Transform bottomRight = Obj("BottomRight", pages.transform, 4, -3).transform;
		for (int p = 1; p <= 2; p++)
		{
			GameObject page = Obj("Page" + p, title.StageObj, 0, -3.5f);
			Button(p.ToString(), page.transform, root, "OnPage", p * 2 - 3, 0);
			GameObject list = Obj("List", page.transform, 0, p == 1 ? 600 : 2000);
			for (int s = (p - 1) * 3; s < p * 3; s++)
				Obj("Stage" + s, list.transform, s % 3 * 2 - 2, 0).AddComponent<StageSelect>().MyNumber = s;
		}

		title.OptionObj = Obj("OptionObj", root.transform, 0, 1200).transform;
		Button("Music0", title.OptionObj, bremens, "OnMusicModeActivate", -1, 0);
		Button("Music1", title.OptionObj, bremens, "OnMusicModeActivate", 1, 0);

		title.GuideObj = Obj("GuideObj", root.transform, 0, -900).transform;
		title.GuideRollingPlateObj = Obj("Plate", title.GuideObj).transform;
		Button("Left", title.GuideObj, root, "OnGuidePageLeft", -5.5f, 0);
		Button("Right", title.GuideObj, root, "OnGuidePageRight", 5.5f, 0);

		// This camera keeps the default tag, so Camera.main still finds the main camera.
		GameObject listCam = Obj("ListCamera");
		listCam.AddComponent<Camera>();
		UIViewport viewport = listCam.AddComponent<UIViewport>();
		viewport.fullSize = 4;
		viewport.topLeft = topLeft;
		viewport.bottomRight = bottomRight;
	}
}
