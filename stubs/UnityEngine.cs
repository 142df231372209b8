// Stand-in for the Unity engine, the host, which is not rebuilt: only the members that the level's
// scripts, FadeInOut and the start call. There is no renderer and no sound, so each effect prints a
// line to Engine.trace, with the game clock and the object's name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Runs the scene as the engine would: the game clock in frames of Time.deltaTime, Start and
	/// Update by reflection, coroutines, and Destroy and LoadLevel at the end of a frame.
	/// </summary>
	public static class Engine
	{
		public static TextWriter trace = TextWriter.Null;

		internal static List<GameObject> scene = new List<GameObject>();

		internal static List<Object> doomed = new List<Object>();

		internal static string level;

		static List<(MonoBehaviour owner, IEnumerator body, float until)> routines = new List<(MonoBehaviour, IEnumerator, float)>();

		public static void Run(float seconds)
		{
			for (int n = (int) Math.Round(seconds / Time.deltaTime); n > 0; n--)
			{
				Time.time += Time.deltaTime;
				List<MonoBehaviour> live = Engine.scene.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
				foreach (MonoBehaviour b in live)
				{
					if (!b.started)
					{
						b.started = true;
						if (Engine.Call(b, "Start") is IEnumerator start)
						{
							b.StartCoroutine(start);
						}
					}
				}
				foreach (MonoBehaviour b in live)
				{
					Engine.Call(b, "Update");
				}
				foreach (var r in Engine.routines.ToArray())
				{
					if (!r.owner.gameObject.activeSelf || !Engine.scene.Contains(r.owner.gameObject))
					{
						Engine.routines.Remove(r);
					}
					else if (Time.time >= r.until)
					{
						Engine.routines.Remove(r);
						Engine.Resume(r.owner, r.body);
					}
				}
				foreach (Object o in Engine.doomed)
				{
					if (Engine.scene.Remove(o as GameObject))
					{
						Engine.Log(o.name, "destroyed");
					}
				}
				Engine.doomed.Clear();
				if (Engine.level != null)
				{
					Engine.scene.Clear();
					Application.loadedLevelName = Engine.level;
					Engine.level = null;
					Engine.Log("Application", "loads " + Application.loadedLevelName);
				}
			}
		}

		static object Call(MonoBehaviour b, string method)
		{
			return b.GetType().GetMethod(method, Type.EmptyTypes)?.Invoke(b, null);
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator body)
		{
			if (body.MoveNext())
			{
				Engine.routines.Add((owner, body, Time.time + ((body.Current as WaitForSeconds)?.seconds ?? 0)));
			}
		}

		internal static void Log(string name, string what)
		{
			Engine.trace.WriteLine(Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " " + name + ": " + what);
		}
	}

	public static class Time
	{
		public static readonly float deltaTime = (float) 1 / 64;

		public static float time { get; internal set; }
	}

	public class Object
	{
		public string name;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Engine.doomed.Add(obj);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			Engine.scene.Add(this);
		}

		public virtual void SetActive(bool value)
		{
			this.activeSelf = value;
			Engine.Log(this.name, value ? "shown" : "hidden");
		}

		public virtual T GetComponent<T>() where T : Component
		{
			return this.components.OfType<T>().FirstOrDefault();
		}

		public virtual T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public virtual T GetComponent<T>() where T : Component
		{
			return this.gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>Runs the routine at once up to its first yield.</summary>
		public virtual void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(this, routine);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Collider : Component
	{
		bool on = true;

		public virtual bool enabled
		{
			get { return this.on; }
			set
			{
				if (this.on != value)
				{
					this.on = value;
					Engine.Log(this.gameObject.name, value ? "collider on" : "collider off");
				}
			}
		}
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class Animation : Component
	{
		public AnimationClip clip;

		public virtual void Play()
		{
			Engine.Log(this.gameObject.name, "plays " + this.clip.name);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public virtual void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Engine.Log(this.gameObject.name, "sounds " + clip.name + " at " + volumeScale.ToString(CultureInfo.InvariantCulture));
		}
	}

	public static class PlayerPrefs
	{
		public static void SetInt(string key, int value)
		{
			Engine.Log("PlayerPrefs", key + " = " + value);
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Ends the level at the end of the frame: every object of the scene is destroyed.</summary>
		public static void LoadLevel(string name)
		{
			Engine.level = name;
		}
	}
}
