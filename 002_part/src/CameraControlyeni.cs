/*
 * Swaps which of two camera transforms is active each time a touch begins on the guitexture_camera
 * area. degertik counts presses: the first enables camerayukari and disables cameramain, and the
 * second reverses that and resets the count.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraControlyeni : MonoBehaviour
{
	public Transform cameramain;

	public Transform camerayukari;

	public int tik;

	public Texture btnTexture;

	public GUITexture guitexture_camera;

	public int degertik;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.touchCount != 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.touches[i];
				// Only the Began phase counts, so a held finger toggles once. Several touches
				// starting on the texture in one frame each advance the count.
				if (touch.phase == TouchPhase.Began && guitexture_camera.HitTest(touch.position))
				{
					degertik += 1;
					if (degertik == 1)
					{
						cameramain.active = false;
						camerayukari.active = true;
					}
					else if (degertik == 2)
					{
						cameramain.active = true;
						camerayukari.active = false;
						Debug.Log("evet");
						// Resetting keeps degertik cycling 0, 1, 2, 0.
						degertik = 0;
					}
				}
			}
		}
	}

	public virtual void OnGUI()
	{
	}

	public virtual void Main()
	{
	}

	public CameraControlyeni()
	{
		tik = 0;
		btnTexture = default(Texture);
		guitexture_camera = default(GUITexture);
		degertik = 0;
	}
}
