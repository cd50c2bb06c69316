/*
 * Raises and lowers a barrier tube in a loop. Update starts one coroutine per phase, and the
 * waiting flag blocks the next one until the current wait ends.
 */
using System.Collections;
using UnityEngine;

public class Barrier : MonoBehaviour {
	
	public GameObject barrierTube;
	public int timeUp = 5;
	public int timeDown = 5;
	private bool waiting =  false;
	private string barrierState = "down";
	private bool gameEnded;
	
	void Update () {
		if (barrierState == "down" && !waiting && !LevelManager.gameEnded) 
			StartCoroutine(BarrierUp());
		if (barrierState == "up" && !waiting && !LevelManager.gameEnded)
			StartCoroutine(BarrierDown());
		
		if (LevelManager.gameEnded) 
		{
			barrierTube.animation.Stop();
		}
	}
	
	IEnumerator BarrierUp()
	{
		barrierTube.animation.Play("BarrierUp");
		waiting = true;
		barrierState = "up";
		// The state is already flipped, so after this wait Update starts the opposite move;
		// LevelManager.gameEnded stops any further cycles.
		yield return new WaitForSeconds(timeUp);
		waiting = false;
}
	
	IEnumerator BarrierDown()
	{
		barrierTube.animation.Play("BarrierDown");
		waiting = true;
		barrierState = "down";
		yield return new WaitForSeconds(timeDown);
		waiting = false;
}
}
