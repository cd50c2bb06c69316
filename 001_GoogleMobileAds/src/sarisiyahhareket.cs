/*
 * Swings this object back and forth around cisim's position once an optional delay ends. Start
 * reads anacisim's yaw once to fix the axis, then either starts at once when saniye is 0 or has
 * say count saniye down. Update rotates at 10 degrees per second and flips direction by the local
 * z angle.
 */
using System;
using UnityEngine;

[Serializable]
public class sarisiyahhareket : MonoBehaviour
{
    public GameObject cisim;

    private bool yon;
    
    public GameObject anacisim;

    private int rotationy;

    public int saniye;

    private bool baslat;

    public sarisiyahhareket()
    {
        this.yon = true;
    }
    public void Start()
    {
        this.rotationy = (int)this.anacisim.transform.eulerAngles.y;
        if (this.saniye == 0)
        {
            this.baslat = true;
        }
        else
        {
            // Each say call takes a tenth of a second, so saniye 30 starts the swing after about
            // three seconds.
            base.InvokeRepeating("say", 0f, 0.1f);
        }
    }
    public void Update()
    {
        if (this.baslat)
        {
            // Between 320 and 360 the swing turns positive, above 90 it turns negative, and
            // between 0 and 90 the current direction is kept.
            if (base.transform.localEulerAngles.z < 360f && base.transform.localEulerAngles.z > 320f)
            {
                this.yon = true;
            }
            else if (base.transform.localEulerAngles.z > 90f)
            {
                this.yon = false;
            }
 
            if (this.yon)
            {
            // The axis (sin y, 0, cos y) points along the stored yaw, e.g. y 90 gives (1, 0, 0).
            base.transform.RotateAround(this.cisim.transform.position, new Vector3(Mathf.Sin(this.rotationy * Mathf.PI / 180f), 0f, Mathf.Cos(this.rotationy * Mathf.PI / 180f)), 10f * Time.deltaTime);
            }
            else
            {
                base.transform.RotateAround(this.cisim.transform.position, new Vector3(Mathf.Sin(this.rotationy * Mathf.PI / 180f), 0f, Mathf.Cos(this.rotationy * Mathf.PI / 180f)), -10f * Time.deltaTime);
            }
        }
        
    }
    public void say()
    {
        this.saniye--;
        if (this.saniye == 0)
        {
            this.baslat = true;
            base.CancelInvoke("say");
        }
    }
    public void Main()
    {
        
    }
}
