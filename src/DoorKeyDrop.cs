/*
 * Picap swaps the closed door object for the open one, shows Pic and TriggerM and hides Key. It
 * only sets active flags, so calling it again leaves the same state.
 */
using System;



using System.Runtime.CompilerServices;

using UnityEngine;

using Boo.Lang.Runtime;

using UnityScript.Lang;

[Serializable]
public class DoorKeyDrop : MonoBehaviour
{
	public GameObject DoorClose;
	
	public GameObject DoorOpen;
	
	public GameObject Pic;
	
	public GameObject Key;
	
	public GameObject TriggerM;
	
	public virtual void Picap()
	{
		this.DoorClose.SetActive(false);
		this.DoorOpen.SetActive(true);
		this.Pic.SetActive(true);
		this.Key.SetActive(false);
		this.TriggerM.SetActive(true);
	}
	
	public virtual void Main()
	{
	}
}
