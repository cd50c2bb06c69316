/*
 * On start, shows buyuk and hides kucuk when the screen is taller than 350 pixels, otherwise the
 * reverse; a height of exactly 350 counts as short.
 */
using UnityEngine;

[System.Serializable]
public class telefonmenu : MonoBehaviour
{

public GameObject buyuk;
public GameObject kucuk;

public virtual void  Start (){
	
	int ekranboyu;
	
	ekranboyu = Screen.height;
	
	if (ekranboyu > 350) {
		buyuk.active = true;
		kucuk.active = false;
	} else {
		buyuk.active = false;
		kucuk.active = true;
	}
	
}

public virtual void  Update (){
	
}

}
