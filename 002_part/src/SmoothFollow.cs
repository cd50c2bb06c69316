using UnityEngine;

public class SmoothFollow : MonoBehaviour {
	public Transform target;
	// design sets it: near with no trailer hitched, far with one.
	public bool closeCamera = true;
	public float distanciaCerca = 10.0f;
	public float alturaCerca = 4.0f;
	public float distanciaLejos = 20.0f;
	public float alturaLejos = 8.0f;
	
	void LateUpdate () {
		if (!target)
			return;
		float distancia = closeCamera ? distanciaCerca : distanciaLejos;
		float altura = closeCamera ? alturaCerca : alturaLejos;
		// Behind the target along its heading and above it, looking at it.
		transform.position = target.position - target.rotation * Vector3.forward * distancia + Vector3.up * altura;
		transform.LookAt(target);
	}
}
