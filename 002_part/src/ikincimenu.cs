/*
 * Loads the main_menu2 scene when this object's GUI texture is pressed. On Android and iPhone only
 * a touch in its Began phase counts; elsewhere a left mouse press over the texture counts.
 */
using UnityEngine;

[System.Serializable]
public class ikincimenu : MonoBehaviour
{

public virtual void  Update (){
	
	if((Application.platform == RuntimePlatform.Android) || (Application.platform == RuntimePlatform.IPhonePlayer))
	{
		
		foreach (Touch touch in Input.touches)
		{
			if (this.guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began)
			{
				Application.LoadLevel("main_menu2");
			}
		}
	}
	else
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(this.guiTexture.HitTest(Input.mousePosition))
			{
			Application.LoadLevel("main_menu2");
			}
		}
	}
}

}
