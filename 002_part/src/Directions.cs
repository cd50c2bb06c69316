/*
 * Serializable set of three direction values: derecha, izquierda and benim.
 */
using UnityEngine;

[System.Serializable]
public enum Directions
{
	derecha,
	izquierda,
	benim
}
