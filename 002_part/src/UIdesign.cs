/*
 * Sizes and places this object's GUITexture once at Start by writing a pixelInset computed from
 * the current screen size. tipoBoton selects the layout, and each branch tests that one field, so
 * at most one runs. A value with no branch leaves pixelInset as authored. Square buttons take both
 * width and height from Screen.width, so they stay square on any aspect ratio.
 */
using System;
using UnityEngine;

[Serializable]
public class UIdesign : MonoBehaviour
{
	public Boton1 tipoBoton;

	public Transform cameramain;

	public float xpos;

	public int scaledWidth;

	public int scaledHeight;

	public float imageRatio;

	public int originalWidth;

	public int originalHeight;

	public float screenRatio;

	public virtual void Start()
	{
		// Rect is a struct, so the fields are set on a copy that is written back to pixelInset;
		// assigning a field of the property directly would not compile.
		Rect inset;
		if (tipoBoton == Boton1.menu)
		{
			inset = guiTexture.pixelInset;
			inset.width = Screen.width / 6.5f;
			inset.height = Screen.width / 6.5f;
			// Screen.width / 2 and Screen.width / 4 are integer divisions. On a 1280x720 screen
			// the button is about 196.9 px square, with x = 640 - 320 = 320 and y = 360 - 180 =
			// 180.
			inset.x = Screen.width / 2 - Screen.width / 4;
			inset.y = Screen.height / 2 - Screen.height / 4;
			guiTexture.pixelInset = inset;
		}
		if (tipoBoton == Boton1.repetir)
		{
			inset = guiTexture.pixelInset;
			inset.width = Screen.width / 6.5f;
			inset.height = Screen.width / 6.5f;
			// Same row and size as menu, shifted right. At 1280 wide, x = 640 - 85 = 555 after
			// integer division.
			inset.x = Screen.width / 2 - Screen.width / 15;
			inset.y = Screen.height / 2 - Screen.height / 4;
			guiTexture.pixelInset = inset;
		}
		if (tipoBoton == Boton1.siguiente)
		{
			inset = guiTexture.pixelInset;
			inset.width = Screen.width / 6.5f;
			inset.height = Screen.width / 6.5f;
			// At 1280 wide, x = 640 + 142 = 782, which puts this button right of centre.
			inset.x = Screen.width / 2 + Screen.width / 9;
			inset.y = Screen.height / 2 - Screen.height / 4;
			guiTexture.pixelInset = inset;
		}
		if (tipoBoton == Boton1.kutu)
		{
			inset = guiTexture.pixelInset;
			// Width and height come from different screen axes, so this panel stretches with the
			// aspect ratio. At 1280x720 it is about 752.9 by 480, with x about 274.3 and y 144.
			inset.width = Screen.width / 1.7f;
			inset.height = Screen.height / 1.5f;
			inset.x = Screen.width / 2 - Screen.width / 3.5f;
			inset.y = Screen.height / 5f;
			guiTexture.pixelInset = inset;
		}
		if (tipoBoton == Boton1.yildiz)
		{
			inset = guiTexture.pixelInset;
			inset.width = Screen.width / 3.5f;
			inset.height = Screen.width / 11f;
			inset.x = Screen.width / 2 - Screen.width / 7.5f;
			inset.y = Screen.height / 2 + Screen.height / 25f;
			guiTexture.pixelInset = inset;
		}
		if (tipoBoton == Boton1.gaz)
		{
			inset = guiTexture.pixelInset;
			inset.width = Screen.width / 8.5f;
			inset.height = Screen.width / 5f;
			inset.x = Screen.width - Screen.width / 6.7f;
			// Screen.height minus Screen.height / 1f is 0, which puts the bottom edge of this
			// button at 0.
			inset.y = Screen.height - Screen.height / 1f;
			guiTexture.pixelInset = inset;
		}
		if (tipoBoton == Boton1.fren)
		{
			inset = guiTexture.pixelInset;
			inset.width = Screen.width / 8.5f;
			inset.height = Screen.width / 7f;
			inset.x = Screen.width - Screen.width / 3.2f;
			inset.y = Screen.height - Screen.height / 1f;
			guiTexture.pixelInset = inset;
		}
		if (tipoBoton == Boton1.vites)
		{
			inset = guiTexture.pixelInset;
			inset.width = Screen.width / 6.7f;
			inset.height = Screen.width / 7f;
			// x matches the gaz button, so both share a column. At 720 high, y is about 296.5,
			// which is above gaz's top edge of 256 when the width is 1280.
			inset.x = Screen.width - Screen.width / 6.7f;
			inset.y = Screen.height - Screen.height / 1.7f;
			guiTexture.pixelInset = inset;
		}
		if (tipoBoton == Boton1.timer)
		{
			inset = guiTexture.pixelInset;
			inset.width = Screen.width / 10f;
			inset.height = Screen.width / 12f;
			// The negative offsets put the corner left of and below the object's own screen
			// position.
			inset.x = -Screen.width / 34f;
			inset.y = -Screen.height / 14f;
			guiTexture.pixelInset = inset;
		}
		if (tipoBoton == Boton1.pause)
		{
			inset = guiTexture.pixelInset;
			inset.width = Screen.width / 12.5f;
			inset.height = Screen.width / 12.5f;
			inset.x = 2;
			// The top margin uses Screen.width / 12, slightly more than the height of Screen.width
			// / 12.5. At 1280x720, y is about 613.3 and the top edge is about 715.7.
			inset.y = Screen.height - Screen.width / 12f;
			guiTexture.pixelInset = inset;
		}
		if (tipoBoton == Boton1.cameraa)
		{
			inset = guiTexture.pixelInset;
			inset.width = Screen.width / 12f;
			inset.height = Screen.width / 12f;
			inset.x = 2;
			inset.y = Screen.height - Screen.height / 3.5f;
			guiTexture.pixelInset = inset;
		}
	}

	public virtual void Main()
	{
	}

	public UIdesign()
	{
		xpos = 0f;
		scaledWidth = 0;
		scaledHeight = 0;
		imageRatio = 0f;
		originalWidth = 0;
		originalHeight = 0;
		screenRatio = 0f;
	}
}
