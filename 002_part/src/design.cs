/*
 * Toggles a trailer hitch when this GUI texture is touched or clicked. It keeps the truck's
 * AttachedTrailer flag, the hitch script and the follow camera's distance in step. Start puts the
 * camera close; hitching moves it far and unhitching brings it close again. Hitching only happens
 * while engancheAcopladoScript.permitirEnganchar is true.
 */
using UnityEngine;

[System.Serializable]
public class design : MonoBehaviour
{

// This script must be attached to a GUI Texture
public SmoothFollow smoothFollow;
public CamionManejo truckScript;
public EngancheCamion engancheAcopladoScript;
float newCameraPosition;
float newCameraPivotPosition;
	
public virtual void  Start (){
	
	NearCamera();
	
}

public virtual void  Update (){
	
	if((Application.platform == RuntimePlatform.Android) || (Application.platform == RuntimePlatform.IPhonePlayer))
	{
		
		foreach (Touch touch in Input.touches)
		{
			if (this.guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began)
			{
				// Checked first, so a press while attached unhitches even if permitirEnganchar is
				// also true.
				if (engancheAcopladoScript.enganchado == true) 
				{
					truckScript.AttachedTrailer = false;
					engancheAcopladoScript.Desenganchar();
					NearCamera();
				}
				else if(engancheAcopladoScript.permitirEnganchar == true)
				{
					truckScript.AttachedTrailer = true;
					engancheAcopladoScript.Enganchar();
					FarCamera();
				}
			}
		}
	}
	else
	{
		// Desktop path repeats the touch logic for a left mouse press over the texture.
		if(Input.GetMouseButtonDown(0))
		{
			if(this.guiTexture.HitTest(Input.mousePosition))
			{
				if (engancheAcopladoScript.enganchado == true) 
				{
					truckScript.AttachedTrailer = false;
					engancheAcopladoScript.Desenganchar();
					NearCamera();
				}
				else if(engancheAcopladoScript.permitirEnganchar == true)
				{
					truckScript.AttachedTrailer = true;
					engancheAcopladoScript.Enganchar();
					FarCamera();
				}
			}
		}
	}
	
}

public virtual void  FarCamera (){
	
	smoothFollow.closeCamera = false;
	
}

public virtual void  NearCamera (){
	
	smoothFollow.closeCamera = true;
	
}

}
