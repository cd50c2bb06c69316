using UnityEngine;

[System.Serializable]
public class ikincimenu : MonoBehaviour
{

public virtual void  Update (){
	
	if((Application.platform == RuntimePlatform.Android) || (Application.platform == RuntimePlatform.IPhonePlayer))
	{
		
		int i= 0; Touch[] touchArray = Input.touches; int touchArrayCount = touchArray.Length; while(  i < touchArrayCount ) { Touch touch = touchArray[ i ];
		{
			// Only a touch beginning on this texture loads "main_menu2"; off mobile a left click
			// on it does the same.
			if (this.guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began)
			{
				Application.LoadLevel("main_menu2");
			}
		}
		 ++i; }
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
