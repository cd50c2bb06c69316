/*
 * Acts as an on-screen camera button. Each frame it dims its GUITexture to alpha 0.2, and while a
 * touch or the held left mouse button is over it, it brightens it to 0.35 and applies its
 * direction. izquierda and derecha reactivate the main camera setup and spin cameraTarget about Y,
 * while benim switches to the camerayukari view and hides gui.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour {
	
	public Transform cameraTarget;
	public Transform cameramain;
	public Transform camerayukari;
	public Directions direction;	
	public int aa;
	public int bb;
	public GUITexture gui;
	
	// Update is called once per frame
	void Update () {
		// Reset every frame, so the highlight set below lasts only while the button is still being
		// pressed.
		float alphaColor = 0.2f;
		Color color = guiTexture.color; 
		color.a = alphaColor; 
		guiTexture.color = color;
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer ) { 
            for (int i = 0; i < Input.touches.Length; i++) { 
               if (guiTexture.HitTest(Input.touches[i].position)) { 
					float alphaColor2 = 0.35f;
					Color color2 = guiTexture.color; 
					color2.a = alphaColor2; 
					guiTexture.color = color2;
					if (direction==Directions.izquierda) {
						cameraTarget.active = true;
						cameramain.active = true;
						camerayukari.active = false;
						gui.active = true;
						// The spin runs at 90 degrees per second, so a 0.02 s frame turns the
						// target 1.8 degrees; derecha applies the negative of this.
						cameraTarget.Rotate(0, 90 * Time.deltaTime, 0);
					}	
					if (direction==Directions.derecha) {
						cameraTarget.active = true;
						cameramain.active = true;
						camerayukari.active = false;
						gui.active = true;
						cameraTarget.Rotate(0, 90 * Time.deltaTime * -1,0);
					}
					if (direction==Directions.benim) {
						cameraTarget.active = false;
						cameramain.active = false;
						camerayukari.active = true;
						aa = 1;
						bb = 0;
						gui.active = false;
					}
				}
			}
		}
		else
		{
			// GetMouseButton fires on every held frame, so a held click keeps turning, matching
			// the touch path, which checks no touch phase.
			if (Input.GetMouseButton(0) && guiTexture.HitTest(Input.mousePosition)) {
				float alphaColor2 = 0.35f;
				Color color2 = guiTexture.color; 
				color2.a = alphaColor2; 
				guiTexture.color = color2;			
				
				if (direction==Directions.izquierda) {
					cameraTarget.active = true;
					cameramain.active = true;
					camerayukari.active = false;
					gui.active = true;
					cameraTarget.Rotate(0, 90 * Time.deltaTime, 0);
				}	
				if (direction==Directions.derecha) {
					cameraTarget.active = true;
					cameramain.active = true;
					camerayukari.active = false;
					gui.active = true;
					cameraTarget.Rotate(0, 90 * Time.deltaTime * -1,0);
				}
				if (direction==Directions.benim) {
					cameraTarget.active = false;
					cameramain.active = false;
					camerayukari.active = true;
					aa = 1;
					bb = 0;
					gui.active = false;
				}
		}
	}
}
}
