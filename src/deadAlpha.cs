/*
 * Drives a death-screen fade. The overlay's alpha drops from 1 to 0 over about a second. After
 * that, the alphas follow RunnerController.alpha, which reveals blood1 and plays each of two
 * sounds once as the value crosses set thresholds.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class deadAlpha : MonoBehaviour
{
	public virtual void Start()
	{
		sound1B = false;
		sound2B = false;
		fade = 1;
		Color blood1Color = blood1.guiTexture.color;
		blood1Color.a = 0;
		blood1.guiTexture.color = blood1Color;

		Color blood2Color = blood2.guiTexture.color;
		blood2Color.a = 0;
		blood2.guiTexture.color = blood2Color;
		Color overlayColor = guiTexture.color;
		// This alpha shows only until the first Update, which overwrites the overlay alpha with
		// fade.
		overlayColor.a = RunnerController.alpha;
		guiTexture.color = overlayColor;
	}

	public virtual void Update()
	{
		if (fade > 0)
		{
			fade -= 1f * Time.deltaTime;
			Color overlayColor = guiTexture.color;
			overlayColor.a = fade;
			guiTexture.color = overlayColor;
		}
		else
		{
			Color blood1Color = blood1.guiTexture.color;
			// blood1 appears once alpha passes 0.55, since 0.55 * 4 - 2.2 = 0. sound2 plays above
			// 0.45 and sound1 above 0.25, and each is guarded by its flag so it starts only once.
			blood1Color.a = RunnerController.alpha * 4 - 2.2f;
			blood1.guiTexture.color = blood1Color;
			Color overlayColor = guiTexture.color;
			overlayColor.a = RunnerController.alpha / 2.4f;
			guiTexture.color = overlayColor;

			if (RunnerController.alpha * 4 - 1.8f > 0 && !sound1B)
			{
				sound2.audio.Play();
				sound1B = true;
			}
			if (RunnerController.alpha * 4 - 1f > 0 && !sound2B)
			{
				sound1.audio.Play();
				sound2B = true;
			}
		}
	}

	public virtual void Main()
	{
	}

	public Transform blood1;

	public Transform blood2;

	public Transform sound1;

	public Transform sound2;

	public bool sound1B;

	public bool sound2B;

	private float fade;
}
