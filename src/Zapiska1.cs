/*
 * Picap plays touchSound at full volume scale, shows both RasZP objects, stores 1 under the
 * PlayerPrefs key ZapR1 and hides ZP.
 */
using System;



using System.Runtime.CompilerServices;

using UnityEngine;

using Boo.Lang.Runtime;

using UnityScript.Lang;

[Serializable]
public class Zapiska1 : MonoBehaviour
{
	public GameObject ZP;
	
	public GameObject RasZPRU;
	
	public GameObject RasZPENG;
	
	public AudioClip touchSound;
	
	public AudioSource Sound;
	
	public virtual void Picap()
	{
		this.Sound.GetComponent<AudioSource>().clip = this.touchSound;
		this.Sound.GetComponent<AudioSource>().PlayOneShot(this.touchSound, (float) 1);
		this.RasZPRU.SetActive(true);
		this.RasZPENG.SetActive(true);
		// PlayerPrefs keeps this flag across scene loads and sessions, unlike the active states
		// set here.
		PlayerPrefs.SetInt("ZapR1", 1);
		this.ZP.SetActive(false);
	}
	
	public virtual void Main()
	{
	}
}
