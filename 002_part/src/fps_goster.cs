using UnityEngine;

[System.Serializable]
public class fps_goster : MonoBehaviour
{

// Attach to a GUIText to display the frames/second

// The update frequency of the fps
public float updateInterval  = 0.5f;
	
// The accumulated FPS for the current period
float accum;
	
// Frames drawn over the interval
int frames;

// Time left in the current interval
float timeleft;

public virtual void  Start (){
	// Require a GUIText component
	if(!guiText)
	{
		print ("FramesPerSecond needs a GUIText component!");
		// Disabling the component stops Update from running without a GUIText to write to.
		enabled = false;
		return;
	}
	
	timeleft = updateInterval;
}

public virtual void  Update (){
	
	// Decrement the timer by the time between frames
	timeleft -= Time.deltaTime;
	// Sums per-frame rates scaled by timeScale, so the display is their mean; 0.02 s frames at
	// timeScale 1 add 50 each.
	accum += Time.timeScale/Time.deltaTime;
	++frames;

	// Interval ended - update GUI text and start new interval
	if(timeleft<=0.0)
	{
		// display two fractional digits
		guiText.text = (accum/frames).ToString("f2");
		timeleft = updateInterval;
		accum = 0.0f;
		frames = 0;
	}
	
}

}
