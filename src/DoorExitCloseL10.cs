/*
 * Shows SMS and turns off DoorO's collider for four seconds, then restores both. picap is an
 * iterator, so calling it directly runs nothing; it has to be started as a coroutine.
 */
using System;
using System.Collections;


using System.Collections.Generic;

using System.Runtime.CompilerServices;

using UnityEngine;

using Boo.Lang.Runtime;

using UnityScript.Lang;

[Serializable]
public class DoorExitCloseL10 : MonoBehaviour
{
	public GameObject SMS;
	
	public GameObject DoorO;
	
	public virtual IEnumerator picap()
	{
		this.SMS.SetActive(true);
		this.DoorO.GetComponent<Collider>().enabled = false;
		yield return new WaitForSeconds((float) 4);
		// If two runs of picap overlap, the earlier one turns the collider back on while the later
		// one is still waiting.
		this.DoorO.GetComponent<Collider>().enabled = true;
		this.SMS.SetActive(false);
	}
	
	public virtual void Main()
	{
	}
}
