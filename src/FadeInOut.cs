using System;

using UnityEngine;

/// <summary>
/// The screen's fade: whoever starts it sets fadeDir (1 covers, -1 clears) and fadeSpeed, and
/// each frame alpha, how far the screen is covered (0 clear, 1 fully covered), moves by them.
/// Drawing the cover is the renderer's work.
/// </summary>
[Serializable]
public class FadeInOut : MonoBehaviour
{
	public static int fadeDir;
	
	public static float fadeSpeed;
	
	public float alpha;
	
	public virtual void Update()
	{
		this.alpha = Math.Clamp(this.alpha + FadeInOut.fadeDir * FadeInOut.fadeSpeed * Time.deltaTime, (float) 0, (float) 1);
	}
}
