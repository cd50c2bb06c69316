/*
 * Serializable set of eleven button values whose first three match Boton's order.
 */
using UnityEngine;

[System.Serializable]
public enum Boton1
{
	menu, repetir, siguiente, kutu, yildiz, gaz, fren, vites, timer, pause, cameraa
}
