/*
 * Draws three GUI buttons on every OnGUI pass, and they are the only code here that writes the
 * forward, brake and palancaReversa fields, since Start and Update are empty.
 */
using UnityEngine;

[System.Serializable]
public class arabakontroleri : MonoBehaviour
{

public Texture frenTexture;
public Texture gazTexture;
public Texture hangivitesTexture;
public Texture2D texturaForward;
public Texture2D texturaReverse;
public bool palancaReversa;
public int forward;
public int brake;

public virtual void  Start (){
	
}

public virtual void  Update (){
	
}

public virtual void  OnGUI (){
				
	// Gas button takes the right-most seventh of the width and the bottom quarter of the height.
	// The brake button starts at 9/14 of the width and is a sixth wide, so at 1400 px it spans 900
	// to 1133 and leaves a gap before gas at 1200.
	if(GUI.Button(new Rect(Screen.width*6/7,Screen.height*3/4, Screen.width/7, Screen.height/4), gazTexture))
	{				
		forward = 1;
		brake = 0;
	}	
			
	if(GUI.Button(new Rect(Screen.width*9/14,Screen.height*3/4 , Screen.width/6, Screen.height/4), frenTexture))
	{
		brake = 1;
		forward = 0;
	}
			
	//Dependiendo de si pasa cambia la textura
	if(GUI.Button(new Rect(Screen.width*6/7,Screen.height/4, Screen.width/7, Screen.height/4), hangivitesTexture))
	{
		// Both branches brake and clear forward. Leaving reverse shows texturaForward, and
		// entering reverse shows texturaReverse.
		if(palancaReversa == true)
		{
		brake = 1;
		forward = 0;		
		palancaReversa = false;
		hangivitesTexture = texturaForward;
		}
		else
		{
		brake = 1;
		forward = 0;
		palancaReversa = true;	
		hangivitesTexture = texturaReverse;
		}
	}
		
}

}
