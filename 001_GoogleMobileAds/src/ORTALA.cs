/*
 * Each frame, keeps the GUI texture horizontally centred, 310 by 50 pixels, with its lower edge 70
 * pixels below the screen top.
 */
using UnityEngine;

public class ORTALA : MonoBehaviour
{
    public GUITexture texture;
    public ORTALA()
    {
    }
    private void Start()
    {
    }
    private void Update()
    {
        // Centring uses the inset's current width, e.g. screen 800 and width 310 gives x = 400 -
        // 155 = 245.
        this.texture.guiTexture.pixelInset = new Rect(Screen.width / 2 - this.texture.pixelInset.width / 2f, Screen.height - 70, 310f, 50f);
    }
}
