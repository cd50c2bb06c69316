using UnityEngine;

public class LevelManager : MonoBehaviour {
	// Static, so they outlive a scene load; the result buttons clear gameEnded before loading.
	public static bool gameEnded;
	public static int nextLevel;
	public static bool requireTrailerToWin;
	
	public bool requiereAcoplado;
	public GameObject panelResultado;
	public GameObject botonSiguiente;
	public GUIText mensaje;
	
	void Start () {
		requireTrailerToWin = requiereAcoplado;
		// Levels are named "level_N"; the next one is N + 1.
		nextLevel = int.Parse(Application.loadedLevelName.Substring("level_".Length)) + 1;
	}
	
	public void Win () {
		gameEnded = true;
		panelResultado.active = true;
	}
	
	public void GameOver (string texto) {
		gameEnded = true;
		mensaje.text = texto;
		// A lost level offers only the menu and retry buttons.
		botonSiguiente.active = false;
		panelResultado.active = true;
	}
}
