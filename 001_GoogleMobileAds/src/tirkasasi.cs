/*
 * When any collider enters this trigger, calls tirkasasitamam on the hareket component of tir.
 * Start fetches that component once, so tir must carry it before any trigger fires.
 */
using System;
using UnityEngine;

[Serializable]
public class tirkasasi : MonoBehaviour
{
    private hareket script;

    public GameObject tir;
    public tirkasasi()
    {
    }
    public void Start()
    {
        this.script = (hareket)this.tir.GetComponent("hareket");
    }
    public void OnTriggerEnter()
    {
        this.script.tirkasasitamam();
    }
    public void Main()
    {
        
    }
}
