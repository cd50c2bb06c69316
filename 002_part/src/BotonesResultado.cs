/*
 * Handles a result-screen button. A touch that begins on its GUITexture on mobile, or a left click
 * on it elsewhere, acts on tipoBoton: it goes to the main menu, reloads the current level, or
 * queues the next level through the loading scene. Replaying and advancing clear
 * LevelManager.gameEnded before loading.
 */
using UnityEngine;

public class BotonesResultado : MonoBehaviour {
	public Boton tipoBoton;
	
	// Update is called once per frame
	void Update () {
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer ) { 
			for (int i = 0; i < Input.touches.Length; i++) { 
				if (guiTexture.HitTest(Input.touches[i].position) && Input.touches[i].phase == TouchPhase.Began) {
					if (tipoBoton == Boton.menu) 
					{
						Application.LoadLevel("main_menu");
						PlayerPrefs.SetInt("carxx",1);
					}
					if (tipoBoton == Boton.repetir) 
					{
						LevelManager.gameEnded = false;
						// Only the mobile path counts replays in the carxx preference, reading 1
						// when it is unset, so a first replay stores 2. The menu and next buttons
						// reset it to 1.
						PlayerPrefs.SetInt("carxx",PlayerPrefs.GetInt("carxx",1) + 1);
						Application.LoadLevel(Application.loadedLevelName);
					}
					if (tipoBoton == Boton.siguiente)
					{
						LevelManager.gameEnded = false;
						GameManager.levelToLoad = "level_" + LevelManager.nextLevel;
						PlayerPrefs.SetInt("carxx",1);
						Application.LoadLevel("loading");
					}
				}
			}
		}
		else
		{
			
			if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
				if (tipoBoton == Boton.menu) {
					Application.LoadLevel("main_menu");
				}
				if (tipoBoton == Boton.repetir) 
				{
					LevelManager.gameEnded = false;
					Application.LoadLevel(Application.loadedLevelName);
				}
				if (tipoBoton == Boton.siguiente) {
					LevelManager.gameEnded = false;
					GameManager.levelToLoad = "level_" + LevelManager.nextLevel;
					Application.LoadLevel("loading");
				}
		}
	}
}
}
