/*
 * Base for popup windows: in Awake it reparents itself under the UIROOT-tagged object and moves to
 * the world origin.
 */
using UnityEngine;

public class Window : MonoBehaviour
{
	void Awake()
	{
		// Reparenting can alter localScale, so the prefab's scale is restored afterward.
		Vector3 originalScale = transform.localScale;
		
		transform.parent = GameObject.FindGameObjectWithTag("UIROOT").transform;
		transform.position = Vector3.zero;
		transform.localScale = originalScale;
	}
}
