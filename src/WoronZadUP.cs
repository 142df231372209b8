/*
 * Runs once from Start. Woron plays WorAnimWzlet, and SaundOpen sounds once that clip's length has
 * passed. Woron then plays WorAnimFliy while WoronRUT plays RUTAnim, and WoronRUT is destroyed
 * after RUTAnim's length.
 */
using System;
using System.Collections;


using System.Collections.Generic;

using System.Runtime.CompilerServices;

using UnityEngine;

using Boo.Lang.Runtime;

using UnityScript.Lang;

[Serializable]
public class WoronZadUP : MonoBehaviour
{
	public GameObject Woron;
	
	public GameObject WoronRUT;
	
	public AnimationClip WorAnimWzlet;
	
	public AnimationClip WorAnimFliy;
	
	public AnimationClip RUTAnim;
	
	public GameObject Sound;
	
	public AudioClip SaundOpen;
	
	public virtual void Start()
	{
		StartCoroutine(this.takeOff());
	}
	
	public virtual IEnumerator takeOff()
	{
		this.Woron.GetComponent<Animation>().clip = this.WorAnimWzlet;
		this.Woron.GetComponent<Animation>().Play();
		yield return new WaitForSeconds(this.WorAnimWzlet.length);
		this.Sound.GetComponent<AudioSource>().clip = this.SaundOpen;
		// The sound plays at volume scale 0.8 right before fly starts, so it coincides with the
		// switch from take-off to flight.
		this.Sound.GetComponent<AudioSource>().PlayOneShot(this.SaundOpen, 0.800000f);
		StartCoroutine(this.fly());
	}
	
	public virtual IEnumerator fly()
	{
		this.Woron.GetComponent<Animation>().clip = this.WorAnimFliy;
		this.Woron.GetComponent<Animation>().Play();
		this.WoronRUT.GetComponent<Animation>().clip = this.RUTAnim;
		this.WoronRUT.GetComponent<Animation>().Play();
		yield return new WaitForSeconds(this.RUTAnim.length);
		this.die();
	}
	
	public virtual void die()
	{
		// Only WoronRUT is destroyed; Woron and this component stay in the scene.
		UnityEngine.Object.Destroy(this.WoronRUT);
	}
	
	public virtual void Main()
	{
	}
}
