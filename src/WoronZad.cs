/*
 * Loops a single Woron forever: WorAnimIdle2, then WorAnimIdle, then SaundOpen with a 2.18-second
 * pause before starting over. Each stage launches the next coroutine, and wor4 closes the cycle.
 */
using System;
using System.Collections;


using System.Collections.Generic;

using System.Runtime.CompilerServices;

using UnityEngine;

using Boo.Lang.Runtime;

using UnityScript.Lang;

[Serializable]
public class WoronZad : MonoBehaviour
{
	public GameObject Woron;
	
	public AnimationClip WorAnimIdle;
	
	public AnimationClip WorAnimIdle2;
	
	public GameObject Sound;
	
	public AudioClip SaundOpen;
	
	public virtual void Start()
	{
		StartCoroutine(this.wor());
	}
	
	public virtual IEnumerator wor()
	{
		this.Woron.GetComponent<Animation>().clip = this.WorAnimIdle2;
		this.Woron.GetComponent<Animation>().Play();
		yield return new WaitForSeconds(this.WorAnimIdle2.length);
		StartCoroutine(this.wor2());
	}
	
	public virtual IEnumerator wor2()
	{
		this.Woron.GetComponent<Animation>().clip = this.WorAnimIdle;
		this.Woron.GetComponent<Animation>().Play();
		yield return new WaitForSeconds(this.WorAnimIdle.length);
		StartCoroutine(this.wor3());
	}
	
	public virtual IEnumerator wor3()
	{
		this.Sound.GetComponent<AudioSource>().clip = this.SaundOpen;
		// PlayOneShot plays the clip passed to it at volume scale 0.6, so the clip assignment
		// above does not decide what is heard.
		this.Sound.GetComponent<AudioSource>().PlayOneShot(this.SaundOpen, 0.600000f);
		// One cycle lasts both clip lengths plus 2.18 seconds; for clips of 1 and 1.5 seconds that
		// is 4.68 seconds.
		yield return new WaitForSeconds(2.180000f);
		this.wor4();
	}
	
	public virtual void wor4()
	{
		StartCoroutine(this.wor());
	}
	
	public virtual void Main()
	{
	}
}
