/*
 * Two seconds after this component starts, destroys Player and PlayerNGUI and loads the scene
 * named Load11. Unity runs an IEnumerator Start as a coroutine, so the wait does not block the
 * frame.
 */
using System;
using System.Collections;


using System.Collections.Generic;

using System.Runtime.CompilerServices;

using UnityEngine;

using Boo.Lang.Runtime;

using UnityScript.Lang;

[Serializable]
public class LevelWin10 : MonoBehaviour
{
	public GameObject Player;
	
	public GameObject PlayerNGUI;
	
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds((float) 2);
		UnityEngine.Object.Destroy(this.Player);
		UnityEngine.Object.Destroy(this.PlayerNGUI);
		Application.LoadLevel("Load11");
	}
	
	public virtual void Main()
	{
	}
}
