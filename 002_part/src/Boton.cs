/*
 * Serializable set of three button values, usable as inspector fields.
 */
using UnityEngine;

[System.Serializable]
public enum Boton
{
	menu, repetir, siguiente
}
