/*
 * Tests drive the example host as its input loop would, through Program.Load and Program.Frame,
 * checking the returned scene name and shown sprites after each input line. Menu tests first set a
 * 1600x960 screen, while mouth tests load a mouthAnim level directly. Every test loads a scene
 * first, because the engine's input, microphone and level state stays static between tests.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so every scene test stays in this one class.
public class SceneTests
{
	// The middle of each mouth's rectangle on a 1600x960 screen, twice the 800x480 layout.
	static readonly int[,] mouths =
	{
		{ 210, 766 }, { 564, 792 }, { 976, 786 }, { 1364, 752 },
		{ 192, 486 }, { 556, 486 }, { 972, 486 }, { 1378, 486 },
		{ 222, 200 }, { 552, 156 }, { 976, 156 }, { 1344, 188 },
	};

	/// <summary>
	/// The screen size is set before Load, which sends Start, and the mouths table above assumes
	/// 1600x960.
	/// </summary>
	static void LoadMenu()
	{
		Screen.width = 1600;
		Screen.height = 960;
		Program.Load("mainScene");
	}

	[Fact]
	public void MenuHighlightsAndOpensEachMouth()
	{
		// Mouth n reads row n - 1. The menu is reloaded each pass because the ended touch opens
		// mouthAnimn.
		for (int n = 1; n <= 12; n++)
		{
			LoadMenu();
			string at = mouths[n - 1, 0] + " " + mouths[n - 1, 1];
			Assert.Equal("mainScene s_" + n, Program.Frame("began " + at));
			Assert.Equal("mainScene s_" + n, Program.Frame("moved " + at));
			// The frame that ends the touch still shows loading; Frame opens the level only after
			// returning, so Program.scene then reads mouthAnimn.
			Assert.Equal("mainScene loading", Program.Frame("ended " + at));
			Assert.Equal("mouthAnim" + n, Program.scene);
		}
	}

	[Fact]
	public void MenuTouchOutsideEveryMouthAndBackKey()
	{
		LoadMenu();
		// The screen is 1600x960 here, but 1600 / 960 and 800 / 480 are both 5/3, about 1.66667.
		Assert.Equal(800 / 480F, Camera.main.aspect, 5);
		Program.Frame("began 976 786");
		// The touch outside every mouth still reports s_3, from the touch before it; only the
		// moved frame shows s_0.
		Assert.Equal("mainScene s_3", Program.Frame("began 10 10"));
		Assert.Equal("mainScene s_0", Program.Frame("moved 10 10"));
		Program.Frame("began 976 786");
		Assert.Equal("mainScene s_0", Program.Frame("ended 10 10"));
		Assert.Equal("mainScene", Program.scene);
		Assert.False(Application.hasQuit);
		Program.Frame("escape");
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void MouthStartsTheFirstMicrophone()
	{
		Program.Load("mouthAnim1");
		micHandler1 mouth = (micHandler1)Program.root.components[0];
		Assert.Same(Microphone.devices[0], mouth.device);
		// 999 seconds at 44100 Hz gives 44,055,900 samples.
		Assert.Equal(999 * 44100, mouth.audiooo.clip.data.Length);
		Assert.Equal(44100, mouth.audiooo.clip.frequency);
		Assert.True(mouth.audiooo.clip.loop);
		Assert.All(Program.sprites.Where(sprite => sprite.Key != "loading"), sprite => Assert.Equal(2.56F, sprite.Value.transform.localScale.x));
		// Frame fills its 735 samples alternately with +0.5 and -0.5.
		Assert.Equal("mouthAnim1", Program.Frame("mic 0.5"));
	}

	[Fact]
	public void MouthFollowsTheFourFrameAverage()
	{
		Program.Load("mouthAnim1");
		// An empty line matches no case in Frame, so this frame hears 735 zero samples.
		Program.Frame("");
		Program.Frame("mic 0.05");
		Program.Frame("mic 0.05");
		Assert.Equal("mouthAnim1 _1_1", Program.Frame("mic 0.05"));
		Assert.Equal("mouthAnim1 _1_2", Program.Frame("mic 0.05"));
		Program.Load("mouthAnim1");
		Program.Frame("");
		Program.Frame("mic 0.27");
		Program.Frame("mic 0.27");
		Program.Frame("mic 0.27");
		Assert.Equal("mouthAnim1 _1_7", Program.Frame("mic 0.27"));
		Program.Frame("mic 0.28");
		Program.Frame("mic 0.28");
		Program.Frame("mic 0.28");
		Assert.Equal("mouthAnim1 _1_8", Program.Frame("mic 0.28"));
	}

	[Fact]
	public void MouthGoesBackToTheMenu()
	{
		Program.Load("mouthAnim1");
		Program.Frame("");
		Assert.Equal("mouthAnim1 loading", Program.Frame("ended 400 240"));
		Assert.Equal("mainScene", Program.scene);
		Assert.Equal(0, Microphone.GetPosition("Microphone"));
		Program.Load("mouthAnim1");
		Program.Frame("");
		Assert.Equal("mouthAnim1 loading", Program.Frame("escape"));
		Assert.Equal("mainScene", Program.scene);
		Assert.Equal(0, Microphone.GetPosition("Microphone"));
	}

	[Fact]
	public void MouthWithItsAudioSourceDisabledChangesNothing()
	{
		Program.Load("mouthAnim1");
		Program.Frame("");
		Program.Frame("");
		((micHandler1)Program.root.components[0]).audiooo.enabled = false;
		// With the audio source disabled, a loud frame and the back key both leave the _1_1 sprite
		// and the scene as they were.
		Assert.Equal("mouthAnim1 _1_1", Program.Frame("mic 0.3"));
		Assert.Equal("mouthAnim1 _1_1", Program.Frame("escape"));
		Assert.Equal("mouthAnim1", Program.scene);
	}

	[Fact]
	public void ConnectButtonSignsThePlayerIn()
	{
		Program.Load("mainScene");
		StringWriter log = new StringWriter();
		// Debug.Log writes through Console.WriteLine, so redirecting Console captures the connect
		// messages.
		Console.SetOut(log);
		Program.Frame("click 20 80");
		Assert.Equal("Player Connected Event received\n", log.ToString());
		// A click at x 5 adds no second line.
		Program.Frame("click 5 80");
		Assert.Equal("Player Connected Event received\n", log.ToString());
		Program.root.SendMessage("PlayerDisconected");
		Assert.Equal("Player Connected Event received\nPlayer Disconected Event received\n", log.ToString());
	}
}
