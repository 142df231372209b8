/*
 * Plays a one-shot sequence. Both Woron objects play WorAnimWzlet, then WorAnimFliy while the two
 * RUT objects play their own clips. After that, the RUT objects and this component's own
 * GameObject are destroyed.
 */
using System;
using System.Collections;


using System.Collections.Generic;

using System.Runtime.CompilerServices;

using UnityEngine;

using Boo.Lang.Runtime;

using UnityScript.Lang;

[Serializable]
public class WoronOff : MonoBehaviour
{
	public GameObject Woron;
	
	public GameObject WoronRUT;
	
	public GameObject Woron2;
	
	public GameObject WoronRUT2;
	
	public AnimationClip WorAnimWzlet;
	
	public AnimationClip WorAnimFliy;
	
	public AnimationClip RUTAnim;
	
	public AnimationClip RUTAnim2;
	
	public virtual void Start()
	{
		StartCoroutine(this.takeOff());
	}
	
	public virtual IEnumerator takeOff()
	{
		this.Woron.GetComponent<Animation>().clip = this.WorAnimWzlet;
		this.Woron.GetComponent<Animation>().Play();
		this.Woron2.GetComponent<Animation>().clip = this.WorAnimWzlet;
		this.Woron2.GetComponent<Animation>().Play();
		// fly starts only after the take-off clip has run for its full length.
		yield return new WaitForSeconds(this.WorAnimWzlet.length);
		StartCoroutine(this.fly());
	}
	
	public virtual IEnumerator fly()
	{
		this.Woron.GetComponent<Animation>().clip = this.WorAnimFliy;
		this.Woron.GetComponent<Animation>().Play();
		this.Woron2.GetComponent<Animation>().clip = this.WorAnimFliy;
		this.Woron2.GetComponent<Animation>().Play();
		this.WoronRUT.GetComponent<Animation>().clip = this.RUTAnim;
		this.WoronRUT.GetComponent<Animation>().Play();
		this.WoronRUT2.GetComponent<Animation>().clip = this.RUTAnim2;
		this.WoronRUT2.GetComponent<Animation>().Play();
		// Only RUTAnim's length sets this wait, so WoronRUT2 is destroyed at this point even if
		// RUTAnim2 is longer.
		yield return new WaitForSeconds(this.RUTAnim.length);
		this.die();
	}
	
	public virtual void die()
	{
		UnityEngine.Object.Destroy(this.WoronRUT);
		UnityEngine.Object.Destroy(this.WoronRUT2);
		// Destroying the host GameObject also stops this component's coroutines; Woron and Woron2
		// are not destroyed here.
		UnityEngine.Object.Destroy(this.gameObject);
	}
	
	public virtual void Main()
	{
	}
}
