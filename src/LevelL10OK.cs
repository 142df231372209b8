/*
 * Picap writes the static FadeInOut fields, fadeDir 1 and fadeSpeed 0.5, before activating
 * NextLevel.
 */
using System;



using System.Runtime.CompilerServices;

using UnityEngine;

using Boo.Lang.Runtime;

using UnityScript.Lang;

[Serializable]
public class LevelL10OK : MonoBehaviour
{
	public GameObject NextLevel;
	
	public virtual void Picap()
	{
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.500000f;
		this.NextLevel.SetActive(true);
	}
	
	public virtual void Main()
	{
	}
}
