/*
 * On start, shows buyuk and hides kucuk when the screen is wider than 700 pixels, otherwise the
 * reverse.
 */
using UnityEngine;

[System.Serializable]
public class ekransecimi : MonoBehaviour
{

public GameObject buyuk;
public GameObject kucuk;

public virtual void  Start (){
	
	int ekranboyutu;
	
	ekranboyutu = Screen.width;
	
	// A width of exactly 700 counts as small.
	if (ekranboyutu > 700) {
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
