/*
 * Level identifiers run l1 to l20, then lsonraki, then y1 to y20, so lsonraki's underlying value
 * is 20.
 */
using UnityEngine;

[System.Serializable]
public enum level
{
	l1,
	l2,
	l3,
	l4,
	l5,
	l6,
	l7,
	l8,
	l9,
	l10,
	l11,
	l12,
	l13,
	l14,
	l15,
	l16,
	l17,
	l18,
	l19,
	l20,
	lsonraki,
	
	y1,
	y2,
	y3,
	y4,
	y5,
	y6,
	y7,
	y8,
	y9,
	y10,
	y11,
	y12,
	y13,
	y14,
	y15,
	y16,
	y17,
	y18,
	y19,
	y20,
}
