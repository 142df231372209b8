using System;
using System.Globalization;
using System.IO;
using System.Linq;

using UnityEngine;
using Xunit;

// The tests share the stand-in's static scene, so they stay in one class and run one at a time.
public class LevelTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each test starts with an empty log.
	/// </summary>
	StringWriter log = new StringWriter();

	float t0;

	public LevelTests()
	{
		// A level load empties the scene that the test before left.
		Application.LoadLevel("");
		// One frame: the load runs at its end, empties the scene and sets loadedLevelName to "";
		// coroutines left from before are dropped in the next frame, once their owners are gone.
		Engine.Run(Time.deltaTime);
		Engine.trace = this.log;
		this.t0 = Time.time;
	}

	// The trace's lines without their times.
	string[] Lines()
	{
		// A trace line is "time name: what", so cutting at the first space drops the time.
		return this.log.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Substring(l.IndexOf(' ') + 1)).ToArray();
	}

	// The times, since the test began, of the trace's lines that end with what; within a frame or two.
	void Times(string what, params double[] expected)
	{
		// The leading space keeps "Woron: plays X" from matching a "Woron2: plays X" line, and the
		// full ending keeps WorAnimIdle from matching WorAnimIdle2.
		double[] at = this.log.ToString().Split('\n').Where(l => l.EndsWith(" " + what)).Select(l => double.Parse(l.Split(' ')[0], CultureInfo.InvariantCulture) - this.t0).ToArray();
		Assert.Equal(expected.Length, at.Length);
		for (int i = 0; i < at.Length; i++)
		{
			// 0.04 s is between two and three frames of 1/64 s, and the trace prints times to two
			// decimals.
			Assert.Equal(expected[i], at[i], 0.04);
		}
	}

	[Fact]
	public void WoronLoopsBothBirdsAndTheSecondDrifts()
	{
		Woron woron = Program.Obj("Woron").AddComponent<Woron>();
		woron.nw = Program.Anim("nw");
		woron.Woron2 = Program.Anim("Woron2");
		woron.WorAnimIdle = Program.Clip("WorAnimIdle", (float) 1);
		woron.WorAnimIdle2 = Program.Clip("WorAnimIdle2", 0.5f);
		Engine.Run(3.9f);
		// nw's expected times step by the length of the clip just played: 1 after the 1-second
		// idle, 1.5 after the 0.5-second one, then 2.5 and 3.
		this.Times("nw: plays WorAnimIdle", 0, 1.5, 3);
		this.Times("nw: plays WorAnimIdle2", 1, 2.5);
		this.Times("Woron2: plays WorAnimIdle2", 0, 3.68);
		this.Times("Woron2: plays WorAnimIdle", 0.5);
	}

	[Fact]
	public void WoronOffTakesOffOnceThenRemovesThePathsAndItself()
	{
		WoronOff off = Program.Obj("WoronOff").AddComponent<WoronOff>();
		off.Woron = Program.Anim("Woron");
		off.WoronRUT = Program.Anim("WoronRUT");
		off.Woron2 = Program.Anim("Woron2");
		off.WoronRUT2 = Program.Anim("WoronRUT2");
		off.WorAnimWzlet = Program.Clip("WorAnimWzlet", 0.5f);
		off.WorAnimFliy = Program.Clip("WorAnimFliy", (float) 2);
		off.RUTAnim = Program.Clip("RUTAnim", (float) 1);
		off.RUTAnim2 = Program.Clip("RUTAnim2", (float) 2);
		Engine.Run((float) 4);
		this.Times("Woron: plays WorAnimWzlet", 0);
		this.Times("Woron2: plays WorAnimWzlet", 0);
		this.Times("Woron: plays WorAnimFliy", 0.5);
		this.Times("Woron2: plays WorAnimFliy", 0.5);
		this.Times("WoronRUT2: plays RUTAnim2", 0.5);
		// Destroy takes effect at the end of a frame and is traced only for an object still in the
		// scene.
		this.Times("WoronRUT: destroyed", 1.5);
		this.Times("WoronRUT2: destroyed", 1.5);
		this.Times("WoronOff: destroyed", 1.5);
	}

	[Fact]
	public void WoronZadSoundsAndStartsAgainAfterItsPause()
	{
		WoronZad zad = Program.Obj("WoronZad").AddComponent<WoronZad>();
		zad.Woron = Program.Anim("Woron");
		zad.WorAnimIdle = Program.Clip("WorAnimIdle", (float) 1);
		zad.WorAnimIdle2 = Program.Clip("WorAnimIdle2", 0.5f);
		zad.Sound = Program.Sound("Sound").gameObject;
		zad.SaundOpen = new AudioClip { name = "SaundOpen" };
		Engine.Run((float) 4);
		this.Times("Woron: plays WorAnimIdle2", 0, 3.68);
		this.Times("Woron: plays WorAnimIdle", 0.5);
		this.Times("Sound: sounds SaundOpen at 0.6", 1.5);
	}

	[Fact]
	public void WoronZadUPTakesOffSoundsFliesAndRemovesOnlyThePath()
	{
		WoronZadUP up = Program.Obj("WoronZadUP").AddComponent<WoronZadUP>();
		up.Woron = Program.Anim("Woron");
		up.WoronRUT = Program.Anim("WoronRUT");
		up.WorAnimWzlet = Program.Clip("WorAnimWzlet", 0.5f);
		up.WorAnimFliy = Program.Clip("WorAnimFliy", (float) 2);
		up.RUTAnim = Program.Clip("RUTAnim", (float) 1);
		up.Sound = Program.Sound("Sound").gameObject;
		up.SaundOpen = new AudioClip { name = "SaundOpen" };
		Engine.Run((float) 3);
		this.Times("Woron: plays WorAnimWzlet", 0);
		this.Times("Sound: sounds SaundOpen at 0.8", 0.5);
		this.Times("Woron: plays WorAnimFliy", 0.5);
		this.Times("WoronRUT: plays RUTAnim", 0.5);
		this.Times("WoronRUT: destroyed", 1.5);
		Assert.Single(this.Lines(), l => l.EndsWith("destroyed"));
	}

	[Fact]
	public void NotesSoundShowTheirTextsSetTheirFlagAndHide()
	{
		Zapiska1 zap1 = Program.Obj("Zapiska1").AddComponent<Zapiska1>();
		Program.Note(zap1, "Z1", new AudioClip { name = "touch1" });
		Zapiska2 zap2 = Program.Obj("Zapiska2").AddComponent<Zapiska2>();
		Program.Note(zap2, "Z2", new AudioClip { name = "touch2" });
		// Obj traces a shown or hidden line for each object built, so the log is cleared before
		// the pick-ups.
		this.log.GetStringBuilder().Clear();
		zap1.Picap();
		zap2.Picap();
		Assert.Equal(new[] { "Z1/Sound: sounds touch1 at 1", "Z1/RasZPRU: shown", "Z1/RasZPENG: shown", "PlayerPrefs: ZapR1 = 1", "Z1/ZP: hidden", "Z2/Sound: sounds touch2 at 1", "Z2/RasZPRU: shown", "Z2/RasZPENG: shown", "PlayerPrefs: ZapR2 = 1", "Z2/ZP: hidden" }, this.Lines());
	}

	[Fact]
	public void DoorKeyDropOpensTheDoor()
	{
		DoorKeyDrop drop = Program.Obj("DoorKeyDrop").AddComponent<DoorKeyDrop>();
		drop.DoorClose = Program.Obj("DoorClose");
		drop.DoorOpen = Program.Obj("DoorOpen", false);
		drop.Pic = Program.Obj("Pic", false);
		drop.Key = Program.Obj("Key");
		drop.TriggerM = Program.Obj("TriggerM", false);
		this.log.GetStringBuilder().Clear();
		drop.Picap();
		Assert.Equal(new[] { "DoorClose: hidden", "DoorOpen: shown", "Pic: shown", "Key: hidden", "TriggerM: shown" }, this.Lines());
	}

	[Fact]
	public void DoorExitCloseL10RefusesForFourSeconds()
	{
		DoorExitCloseL10 door = Program.Obj("DoorExitCloseL10").AddComponent<DoorExitCloseL10>();
		door.SMS = Program.Obj("SMS", false);
		door.DoorO = Program.Obj("DoorO");
		Collider collider = door.DoorO.AddComponent<Collider>();
		this.log.GetStringBuilder().Clear();
		door.StartCoroutine(door.picap());
		// StartCoroutine runs picap up to its first yield at once, so the collider is off before
		// any frame.
		Assert.False(collider.enabled);
		Engine.Run((float) 5);
		Assert.True(collider.enabled);
		this.Times("SMS: shown", 0);
		this.Times("DoorO: collider off", 0);
		// A coroutine resumes in the first frame whose Time.time reaches its wait's end, after
		// that frame's Update calls.
		this.Times("DoorO: collider on", 4);
		this.Times("SMS: hidden", 4);
	}

	[Fact]
	public void LevelWin10LoadsTheNextLevelTwoSecondsAfterItsObjectIsActive()
	{
		GameObject next = Program.Obj("NextLevel", false);
		LevelWin10 win = next.AddComponent<LevelWin10>();
		win.Player = Program.Obj("Player");
		win.PlayerNGUI = Program.Obj("PlayerNGUI");
		Engine.Run((float) 3);
		// The object was hidden, so LevelWin10 never started; the name is still the "" that the
		// constructor's load set.
		Assert.Equal("", Application.loadedLevelName);
		next.SetActive(true);
		Engine.Run((float) 3);
		// Shown at 3, so 3 + 2 = 5; the queued Destroy calls are traced before the load in the
		// same frame's end.
		this.Times("Player: destroyed", 5);
		this.Times("PlayerNGUI: destroyed", 5);
		this.Times("Application: loads Load11", 5);
		Assert.Equal("Load11", Application.loadedLevelName);
	}

	[Fact]
	public void LevelL10OKFadesTheScreenInTwoSecondsAndEndsTheLevel()
	{
		FadeInOut fade = Program.Obj("FadeInOut").AddComponent<FadeInOut>();
		LevelL10OK ok = Program.Obj("LevelL10OK").AddComponent<LevelL10OK>();
		ok.NextLevel = Program.Obj("NextLevel", false);
		LevelWin10 win = ok.NextLevel.AddComponent<LevelWin10>();
		win.Player = Program.Obj("Player");
		win.PlayerNGUI = Program.Obj("PlayerNGUI");
		ok.Picap();
		Assert.True(ok.NextLevel.activeSelf);
		// 2 - 1/64 s is 127 frames, and alpha is still short of 1; the 128th frame clamps it to
		// exactly 1.
		Engine.Run(2 - Time.deltaTime);
		Assert.True(fade.alpha < 1);
		Engine.Run(Time.deltaTime);
		Assert.Equal((float) 1, fade.alpha);
		Engine.Run((float) 1);
		Assert.Equal((float) 1, fade.alpha);
		Assert.Equal("Load11", Application.loadedLevelName);
	}

	[Fact]
	public void TheStartTakesPickUpsAndRunsTheClock()
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		// "2" runs the clock, the two pick-ups run at once, "5" runs long enough for the level to
		// end, and "help" is no command, so it prints the usage.
		Console.SetIn(new StringReader("2\nZapiska2\nLevelL10OK\n5\nhelp\n"));
		Console.SetOut(output);
		try
		{
			Program.Main();
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.Contains("PlayerPrefs: ZapR2 = 1", output.ToString());
		// The level's end stops the birds' loops with the rest of the scene.
		string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		Assert.EndsWith("Application: loads Load11", lines[^2]);
		Assert.StartsWith("commands:", lines[^1]);
	}
}
