/*
 * Manages a truck's hitch. While its EngancheCamion trigger overlaps an EngancheAcoplado trigger
 * and it is unhitched, it shows the hitch icon and allows hitching. Enganchar connects cfgJoint
 * and swaps the icon, and Desenganchar frees the joint.
 */
using UnityEngine;

public class EngancheCamion : MonoBehaviour {
	public bool permitirEnganchar;
	public bool enganchado;
	public GUITexture guiEnganche;
	public Texture2D texturaEnganchar; 
	public Texture2D texturatDesenganchar; 
	public ConfigurableJoint cfgJoint;
	public Rigidbody engancheCamion;
	
	// Use this for initialization
	void Start () {
		guiEnganche.enabled = false;
	}

	void OnTriggerStay (Collider other)
	{
		if (collider.tag == "EngancheCamion" && other.tag == "EngancheAcoplado" && !enganchado) {
			guiEnganche.enabled = true;
			guiEnganche.texture = texturaEnganchar;
			permitirEnganchar = true;
		}
	}
	void OnTriggerExit (Collider other)
	{
		if (collider.tag == "EngancheCamion" && other.tag == "EngancheAcoplado" && !enganchado) {
			guiEnganche.enabled = false;
		}
		// This is cleared on any exit, whatever collider left.
		permitirEnganchar = false;
	}
	public void Enganchar()
	{
		enganchado = true;
		cfgJoint.connectedBody = engancheCamion;
		guiEnganche.texture = texturatDesenganchar;
	}
	public void Desenganchar()
	{
		enganchado = false;
		cfgJoint.connectedBody = null;
	}
}
