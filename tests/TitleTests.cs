/*
 * Drives scene 0 with the same Run commands and path lookups as the game tests. Clicks slide the
 * song picker, options and guide between fixed positions. Song and stage buttons store a number on
 * the lasting Bremens object before scene 1 loads. Prefs are read at start and written when the
 * options close, and the last test sends a GUIButton its press, release and click.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scene 0, the title, and the parts it shares: T1..T13 and GUIButton.</summary>
public class TitleTests : PlayerTest
{
	[Fact]
	public void T1_StartSetsScreenKeepsOneBremensReadsInstrumentAndPicksTuneAnimalBackground()
	{
		// Written before Player.Start, so Bremens reads instrument 4 as the saved choice.
		File.WriteAllText(System.Environment.GetEnvironmentVariable("PLAYERPREFS_FILE"), "InstrumentNumber=4\n");
		Player.Start(0);
		Run("wait 0.1");
		Bremens first = Bremens.instance;
		Assert.Equal(4, first.InstrumentNumber);
		Assert.Equal(1280, Screen.width);
		Assert.Equal(800, Screen.height);
		// The title clip, animal and background are each checked only as one of a set.
		Assert.Contains(Obj("TitleRoot").GetComponent<AudioSource>().clip.name, new[] { "title0", "title1", "title2" });
		Assert.Contains(Sprite("TitleRoot/Animal"), Enumerable.Range(0, 8).Select(i => "animal" + i));
		Assert.Contains(Sprite("TitleRoot/Background"), Enumerable.Range(0, 5).Select(i => "back" + i));

		Run("click Title/FreePlay", "wait 0.1", "click HideMenu/Main", "wait 0.1");
		// After going to the game and back, Bremens is the same instance, and the object found as
		// Bremens is its own.
		Assert.Same(first, Bremens.instance);
		Assert.Same(first.gameObject, Obj("Bremens"));
		first.gameObject.SetActive(false);
		// Once it is deactivated, Find no longer returns it.
		Assert.Null(Obj("Bremens"));
	}

	[Fact]
	public void T2_PlaySlidesPickerInAndTitleOutThenBack()
	{
		Player.Start(0);
		string said = Run("click Title/Play", "wait 1");
		Assert.Contains("sound: TitleRoot plays click", said);
		// Play puts the picker at y 0 and the title at x 7; a second Play returns them to 8 and 0.
		Assert.Equal(0f, Pos("StageObj").y);
		Assert.Equal(7f, Pos("TitleRoot/Title").x);
		Run("click Title/Play", "wait 1");
		Assert.Equal(8f, Pos("StageObj").y);
		Assert.Equal(0f, Pos("TitleRoot/Title").x);
	}

	[Fact]
	public void T3_SongPageTabComesOnTopWithItsList()
	{
		Player.Start(0);
		string said = Run("click Title/Play", "wait 1", "click Pages/5");
		Assert.Contains("sound: TitleRoot/StageObj/Pages plays page", said);
		// The chosen tab comes on top with sorting order 8 at full scale; other tabs sit at order
		// 7 and scale (0.8, 0.9, 1).
		Assert.Equal(8, Obj("Pages/5").GetComponent<SpriteRenderer>().sortingOrder);
		Assert.Equal(new Vector3(1, 1, 1), Obj("Pages/5").transform.localScale);
		Assert.Equal(7, Obj("Pages/0").GetComponent<SpriteRenderer>().sortingOrder);
		Assert.Equal(new Vector3(0.8f, 0.9f, 1), Obj("Pages/0").transform.localScale);
		Assert.True(Shown("Pages/List5"));
		Assert.False(Shown("Pages/List0"));
		Assert.Equal("mold5", Sprite("Pages/Mold"));
		Run("click Pages/6");
		// Choosing tab 6 drops tab 5 to order 2 and hides its list.
		Assert.Equal(2, Obj("Pages/5").GetComponent<SpriteRenderer>().sortingOrder);
		Assert.False(Shown("Pages/List5"));
		// A click on a song in the hidden list reports not hit.
		Assert.Contains("not active: not hit", Run("click Pages/List5/s40"));
	}

	[Fact]
	public void T4_PickingASongKeepsItAndLoadsTheGame()
	{
		Player.Start(0);
		string said = Run("click Title/Play", "wait 1", "click Pages/List0/s05");
		Assert.Equal(5, Bremens.instance.GetSongNumber());
		Assert.Contains("scene 1 loaded", said);
	}

	[Fact]
	public void T5_StagePageTabSwapsLists_TheShownOneDoesNothing()
	{
		Player.Start(0);
		Run("click Page1/1");
		// Clicking the tab of the list already shown keeps Page1's list at y 600, the shown place,
		// and Page2's at 2000; Page2/2 swaps them.
		Assert.Equal(600f, Pos("Page1/List").y);
		Assert.Equal(2000f, Pos("Page2/List").y);
		Run("click Page2/2");
		Assert.Equal(2000f, Pos("Page1/List").y);
		Assert.Equal(600f, Pos("Page2/List").y);
	}

	[Fact]
	public void T6_StageButtonKeepsItsNumberAndLoadsTheGame()
	{
		Player.Start(0);
		string said = Run("click Page1/List/Stage2");
		Assert.Equal(2, Bremens.instance.GetSongNumber());
		Assert.Contains("scene 1 loaded", said);
	}

	[Fact]
	public void T7_FreePlayKeeps999AndLoadsTheGameInFreePlay()
	{
		Player.Start(0);
		Run("click Title/FreePlay", "wait 0.1");
		// Free play stores song number 999.
		Assert.Equal(999, Bremens.instance.GetSongNumber());
		Assert.True(Game.IsFreePlay);
	}

	[Fact]
	public void T8_OptionsSlideAndSaveMusicModeOnClose()
	{
		Player.Start(0);
		Run("click Title/Option", "wait 1");
		Assert.Equal(0f, Pos("OptionObj").y);
		Run("click OptionObj/Music1");
		// The pick holds in Bremens at once but reaches prefs only when the panel closes, back at
		// y 1200.
		Assert.Equal(1, Bremens.instance.IsMusicMode);
		Assert.Equal(0, PlayerPrefs.GetInt("IsMusicMode"));
		Run("click Title/Option", "wait 1");
		Assert.Equal(1200f, Pos("OptionObj").y);
		Assert.Equal(1, PlayerPrefs.GetInt("IsMusicMode"));
		Run("click Title/Option", "wait 1", "click OptionObj/Music0");
		Assert.Equal(0, Bremens.instance.IsMusicMode);
	}

	[Fact]
	public void T9_GuideSlidesAndTurnsPagesWithinTwo()
	{
		Player.Start(0);
		Run("click Title/Guide", "wait 1");
		Assert.Equal(0f, Pos("GuideObj").y);
		Run("click GuideObj/Left", "wait 1");
		// The plate moves only between x 0 and -1200: Left on the first page and Right on the
		// second change nothing.
		Assert.Equal(0f, Pos("GuideObj/Plate").x);
		Run("click GuideObj/Right", "wait 1");
		Assert.Equal(-1200f, Pos("GuideObj/Plate").x);
		Run("click GuideObj/Right", "wait 1");
		Assert.Equal(-1200f, Pos("GuideObj/Plate").x);
		Run("click GuideObj/Left", "wait 1");
		Assert.Equal(0f, Pos("GuideObj/Plate").x);
		Run("click Title/Guide", "wait 1");
		Assert.Equal(-900f, Pos("GuideObj").y);
	}

	[Fact]
	public void T10_LinksOpenTheirAddresses()
	{
		Player.Start(0);
		// The stub's OpenURL prints the address, so each link is checked in the output.
		Assert.Contains("open url: https://example.com/piano/android", Run("click Title/Pro"));
		Assert.Contains("open url: https://play.google.com/store/apps/details?id=com.example.ballgame", Run("click Title/Ball"));
	}

	[Fact]
	public void T11_BackFromASongOpensThePickerOnItsPage()
	{
		// Song 13 is on page 13 / 8 = 1, so going back opens the picker with tab 1 on top and its
		// list shown.
		StartSong(13);
		Run("click Menu", "wait 1", "click HideMenu/Main", "wait 1");
		Assert.Equal(0f, Pos("StageObj").y);
		Assert.Equal(7f, Pos("TitleRoot/Title").x);
		Assert.Equal(8, Obj("Pages/1").GetComponent<SpriteRenderer>().sortingOrder);
		Assert.True(Shown("Pages/List1"));
		Assert.False(Shown("Pages/List0"));
	}

	[Fact]
	public void T12_ChangeAnimalEventShowsARandomAnimal()
	{
		Player.Start(0);
		string before = Sprite("TitleRoot/Animal");
		// The random pick can repeat an animal, so the event is sent up to 50 times until the
		// sprite changes.
		for (int i = 0; i < 50 && Sprite("TitleRoot/Animal") == before; i++) Run("send TitleRoot/Animal ChangeAnimal");
		Assert.NotEqual(before, Sprite("TitleRoot/Animal"));
		Assert.Contains(Sprite("TitleRoot/Animal"), Enumerable.Range(0, 8).Select(i => "animal" + i));
	}

	[Fact]
	public void T13_ListCameraFollowsItsCorners()
	{
		Player.Start(0);
		Run("click Title/Play", "wait 1");
		Camera cam = Obj("ListCamera").GetComponent<Camera>();
		// On the 1280 by 800 screen, this rect starts 240 px across and 100 px up and spans 800 by
		// 500 px.
		Assert.Equal(new Rect(0.1875f, 0.125f, 0.625f, 0.625f), cam.rect);
		Assert.Equal(2.5f, cam.orthographicSize);
		Run("click StageObj/Title", "wait 0.2");
		// 0.2 s after the StageObj/Title click, the rect's y has grown.
		Assert.True(cam.rect.y > 0.125f);
	}

	[Fact]
	public void GUIButton_PressDarkensReleaseRestoresClickCallsHandler()
	{
		Player.Start(0);
		Run("send Title/Option OnMouseDown", "wait 0.5");
		// OnMouseDown darkens the sprite's red to 0.2, and OnMouseUp restores it to 1.
		Assert.Equal(0.2f, Obj("Title/Option").GetComponent<SpriteRenderer>().color.r, 3);
		Run("send Title/Option OnMouseUp", "wait 0.5");
		Assert.Equal(1f, Obj("Title/Option").GetComponent<SpriteRenderer>().color.r);
		// A full click plays the click sound, opens the options and leaves the colour restored.
		string said = Run("click Title/Option", "wait 0.5");
		Assert.Contains("sound: TitleRoot/Title/Option plays click", said);
		Assert.True(Obj("TitleRoot").GetComponent<TitleManager>().IsVisibleOption);
		Assert.Equal(1f, Obj("Title/Option").GetComponent<SpriteRenderer>().color.r);
	}
}
