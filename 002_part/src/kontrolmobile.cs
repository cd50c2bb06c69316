using UnityEngine;

[System.Serializable]
public class kontrolmobile : MonoBehaviour
{

public Texture direksiyon;
// Positive is the wheel turned counterclockwise; CamionManejo steers by -angle/12.
public float angle;
private bool direksiyondami = false;
private float sonaci;
private int parmak;

public virtual void  Update (){
	
	// The wheel is the square of side height/2 in the bottom-left corner, as in hareket, and turns
	// about its centre.
	float merkez = Screen.height/4;
	foreach (Touch touch in Input.touches)
	{
		float aci = Mathf.Atan2(touch.position.y - merkez, touch.position.x - merkez) * 180 / Mathf.PI;
		if (touch.phase == TouchPhase.Began && touch.position.x > 0 && touch.position.x < Screen.height/2 && touch.position.y > 0 && touch.position.y < Screen.height/2)
		{
			direksiyondami = true;
			parmak = touch.fingerId;
			sonaci = aci;
		}
		// Only the finger that took the wheel counts, wherever it goes, so fingers on the pedals
		// neither turn nor release the wheel.
		else if (touch.fingerId == parmak)
		{
			if (direksiyondami && touch.phase == TouchPhase.Moved)
			{
				// The finger's turn about the centre since its last move, taken the short way round.
				float fark = aci - sonaci;
				if (fark > 180) {
					fark -= 360;
				} else if (fark < -180) {
					fark += 360;
				}
				angle = Mathf.Clamp(angle + fark, -360, 360);
				sonaci = aci;
			}
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				direksiyondami = false;
			}
		}
	}
	// Let go, it returns by 4 degrees a frame as hareket's wheel does.
	if (direksiyondami == false) {
		if (angle < -3) {
			angle += 4;
		} else if (angle > 3) {
			angle -= 4;
		}
	}
}

public virtual void  OnGUI (){
	
	// GUI rotation is clockwise, so the counterclockwise angle is drawn negated about the centre.
	GUIUtility.RotateAroundPivot(-angle, new Vector2(Screen.height/4, Screen.height - Screen.height/4));
	GUI.DrawTexture(new Rect(0, Screen.height/2, Screen.height/2, Screen.height/2), direksiyon);
}

}
