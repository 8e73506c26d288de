/*
 * Drives scene 2's music player through clip order and wrap-around, the loop and shuffle buttons,
 * and the title button back to scene 0.
 */
using UnityEngine;
using Xunit;

/// <summary>Scene 2, the music player: M1.</summary>
public class MusicPlayerTests : PlayerTest
{
	[Fact]
	public void M1_ClipsPlayInOrderAndWrap_LoopKeepsOne_ShuffleAndTitle()
	{
		Player.Start(2);
		Assert.Contains("sound: MusicPlayer plays song1", Run("click MusicPlayer/1"));
		// Clip 1 gives way to clip 2 within 3.1 s, then wraps to clip 0; while loop is on, no new
		// clip starts.
		Assert.Contains("sound: MusicPlayer plays song2", Run("wait 3.1"));
		Assert.Contains("sound: MusicPlayer plays song0", Run("wait 1.6"));
		Run("click Loop");
		Assert.True(Obj("MusicPlayer").GetComponent<AudioSource>().loop);
		string looped = Run("wait 2.5");
		Assert.Contains("Song CheckEnd.", Run("click MusicPlayer/0", "wait 2.1"));
		Assert.DoesNotContain("sound: MusicPlayer plays", looped);
		Run("click Loop", "click Shuffle");
		Assert.False(Obj("MusicPlayer").GetComponent<AudioSource>().loop);
		Assert.Contains("Mode_Shuffle : Play", Run("wait 2.1"));
		Assert.Contains("scene 0 loaded", Run("click Title"));
	}
}
