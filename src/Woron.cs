/*
 * Runs two endless animation loops at once from Start. nw alternates WorAnimIdle and WorAnimIdle2,
 * while Woron2 plays WorAnimIdle2, then WorAnimIdle, then pauses 2.18 seconds. Each step starts
 * the next one as a new coroutine and then ends, so one coroutine per loop is live at a time.
 */
using System;
using System.Collections;


using System.Collections.Generic;

using System.Runtime.CompilerServices;

using UnityEngine;

using Boo.Lang.Runtime;

using UnityScript.Lang;

[Serializable]
public class Woron : MonoBehaviour
{
	public GameObject nw;
	
	public GameObject Woron2;
	
	public AnimationClip WorAnimIdle;
	
	public AnimationClip WorAnimIdle2;
	
	public Woron()
	{
	}
	
	public virtual void Start()
	{
		// Both loops start in the same frame but have different periods: with clips of 1 and 1.5
		// seconds, nw repeats every 2.5 seconds and Woron2 every 4.68, so the two drift apart.
		StartCoroutine(this.idle());
		StartCoroutine(this.wor());
	}
	
	public virtual IEnumerator idle()
	{
		this.nw.GetComponent<Animation>().clip = this.WorAnimIdle;
		this.nw.GetComponent<Animation>().Play();
		yield return new WaitForSeconds(this.WorAnimIdle.length);
		StartCoroutine(this.idle2());
	}
	
	public virtual IEnumerator idle2()
	{
		this.nw.GetComponent<Animation>().clip = this.WorAnimIdle2;
		this.nw.GetComponent<Animation>().Play();
		yield return new WaitForSeconds(this.WorAnimIdle2.length);
		this.idle3();
	}
	
	public virtual void idle3()
	{
		StartCoroutine(this.idle());
	}
	
	public virtual IEnumerator wor()
	{
		this.Woron2.GetComponent<Animation>().clip = this.WorAnimIdle2;
		this.Woron2.GetComponent<Animation>().Play();
		yield return new WaitForSeconds(this.WorAnimIdle2.length);
		StartCoroutine(this.wor2());
	}
	
	public virtual IEnumerator wor2()
	{
		this.Woron2.GetComponent<Animation>().clip = this.WorAnimIdle;
		this.Woron2.GetComponent<Animation>().Play();
		yield return new WaitForSeconds(this.WorAnimIdle.length);
		StartCoroutine(this.wor3());
	}
	
	public virtual IEnumerator wor3()
	{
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
