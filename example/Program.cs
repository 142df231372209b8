// The start: does the engine's part for level 10 on the engine stand-in. It builds the level's
// objects and wires the scripts' fields, then reads standard input: a number runs the game clock
// that many seconds, a pick-up script's name is the player picking that object up.
using System;
using System.Globalization;

using UnityEngine;

public static class Program
{
	/// <summary>
	/// Each new object joins the scene in its constructor, and SetActive always writes a shown or
	/// hidden line, even for true, so each object built here traces one line.
	/// </summary>
	public static GameObject Obj(string name, bool active = true)
	{
		GameObject obj = new GameObject(name);
		obj.SetActive(active);
		return obj;
	}
	
	/// <summary>
	/// The clip starts null and Animation.Play reads its name, so a clip must be set before Play.
	/// </summary>
	public static GameObject Anim(string name)
	{
		GameObject obj = Program.Obj(name);
		obj.AddComponent<Animation>();
		return obj;
	}
	
	public static AudioSource Sound(string name)
	{
		return Program.Obj(name).AddComponent<AudioSource>();
	}
	
	public static AnimationClip Clip(string name, float length)
	{
		return new AnimationClip { name = name, length = length };
	}
	
	/// <summary>Zapiska1 and Zapiska2 have the same fields, and no type in common.</summary>
	public static void Note(dynamic note, string name, AudioClip touch)
	{
		// The note is dynamic, so each field is bound by name at run time: a field the script
		// lacks throws RuntimeBinderException here, not at compile time. The names carry the
		// note's name, so the two notes' trace lines differ.
		note.ZP = Program.Obj(name + "/ZP");
		note.RasZPRU = Program.Obj(name + "/RasZPRU", false);
		note.RasZPENG = Program.Obj(name + "/RasZPENG", false);
		note.touchSound = touch;
		note.Sound = Program.Sound(name + "/Sound");
	}
	
	public static void Main()
	{
		Woron woron = Program.Obj("Woron").AddComponent<Woron>();
		woron.nw = Program.Anim("Woron/nw");
		woron.Woron2 = Program.Anim("Woron/Woron2");
		woron.WorAnimIdle = Program.Clip("WorAnimIdle", (float) 2);
		woron.WorAnimIdle2 = Program.Clip("WorAnimIdle2", 1.5f);
		
		WoronOff off = Program.Obj("WoronOff").AddComponent<WoronOff>();
		off.Woron = Program.Anim("WoronOff/Woron");
		off.WoronRUT = Program.Anim("WoronOff/WoronRUT");
		off.Woron2 = Program.Anim("WoronOff/Woron2");
		off.WoronRUT2 = Program.Anim("WoronOff/WoronRUT2");
		off.WorAnimWzlet = Program.Clip("WorAnimWzlet", (float) 1);
		off.WorAnimFliy = Program.Clip("WorAnimFliy", (float) 3);
		off.RUTAnim = Program.Clip("RUTAnim", (float) 4);
		off.RUTAnim2 = Program.Clip("RUTAnim2", 4.5f);
		
		WoronZad zad = Program.Obj("WoronZad").AddComponent<WoronZad>();
		zad.Woron = Program.Anim("WoronZad/Woron");
		zad.WorAnimIdle = woron.WorAnimIdle;
		zad.WorAnimIdle2 = woron.WorAnimIdle2;
		zad.Sound = Program.Sound("WoronZad/Sound").gameObject;
		zad.SaundOpen = new AudioClip { name = "SaundOpen" };
		
		WoronZadUP up = Program.Obj("WoronZadUP").AddComponent<WoronZadUP>();
		up.Woron = Program.Anim("WoronZadUP/Woron");
		up.WoronRUT = Program.Anim("WoronZadUP/WoronRUT");
		up.WorAnimWzlet = off.WorAnimWzlet;
		up.WorAnimFliy = off.WorAnimFliy;
		// A new 3.5-second clip with the same name as WoronOff's 4-second one, so only the object
		// names tell their trace lines apart.
		up.RUTAnim = Program.Clip("RUTAnim", 3.5f);
		up.Sound = Program.Sound("WoronZadUP/Sound").gameObject;
		up.SaundOpen = zad.SaundOpen;
		
		AudioClip touch = new AudioClip { name = "touchSound" };
		Zapiska1 zap1 = Program.Obj("Zapiska1").AddComponent<Zapiska1>();
		Program.Note(zap1, "Zapiska1", touch);
		Zapiska2 zap2 = Program.Obj("Zapiska2").AddComponent<Zapiska2>();
		Program.Note(zap2, "Zapiska2", touch);
		
		DoorKeyDrop key = Program.Obj("DoorKeyDrop").AddComponent<DoorKeyDrop>();
		key.DoorClose = Program.Obj("DoorKeyDrop/DoorClose");
		key.DoorOpen = Program.Obj("DoorKeyDrop/DoorOpen", false);
		key.Pic = Program.Obj("DoorKeyDrop/Pic", false);
		key.Key = Program.Obj("DoorKeyDrop/Key");
		key.TriggerM = Program.Obj("DoorKeyDrop/TriggerM", false);
		
		DoorExitCloseL10 exit = Program.Obj("DoorExitCloseL10").AddComponent<DoorExitCloseL10>();
		exit.SMS = Program.Obj("DoorExitCloseL10/SMS", false);
		exit.DoorO = Program.Obj("DoorExitCloseL10/DoorO");
		exit.DoorO.AddComponent<Collider>();
		
		LevelL10OK end = Program.Obj("LevelL10OK").AddComponent<LevelL10OK>();
		// NextLevel starts hidden, and Engine.Run starts and updates only behaviours on active
		// objects, so LevelWin10 does nothing until something shows NextLevel.
		end.NextLevel = Program.Obj("NextLevel", false);
		LevelWin10 win = end.NextLevel.AddComponent<LevelWin10>();
		win.Player = Program.Obj("Player");
		win.PlayerNGUI = Program.Obj("PlayerNGUI");
		
		Program.Obj("FadeInOut").AddComponent<FadeInOut>();
		
		// Set only after building, so the construction's shown and hidden lines go to
		// TextWriter.Null and are not printed.
		Engine.trace = Console.Out;
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			// Invariant culture keeps the decimal point as '.' whatever the machine's locale.
			// Engine.Run rounds to whole frames of 1/64 s: "1" runs 64 frames, "0.005" rounds to 0
			// and runs none, and a negative number runs none.
			if (float.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
			{
				Engine.Run(seconds);
			}
			else if (line == "Zapiska1")
			{
				zap1.Picap();
			}
			else if (line == "Zapiska2")
			{
				zap2.Picap();
			}
			else if (line == "DoorKeyDrop")
			{
				key.Picap();
			}
			else if (line == "DoorExitCloseL10")
			{
				// picap is a coroutine: StartCoroutine runs it now up to its first yield, and the
				// rest runs only as later numbers advance the clock.
				exit.StartCoroutine(exit.picap());
			}
			else if (line == "LevelL10OK")
			{
				end.Picap();
			}
			else
			{
				// Any other line, an empty one included after Trim, prints the usage; the loop
				// ends when standard input does.
				Console.WriteLine("commands: a number of seconds to run, or a pick-up: Zapiska1, Zapiska2, DoorKeyDrop, DoorExitCloseL10, LevelL10OK");
			}
		}
	}
}
