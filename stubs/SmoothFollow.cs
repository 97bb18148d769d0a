// Stand-in for the engine's standard-assets follow camera: each frame it sits behind and above
// its target and looks at it. No smoothing.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;

	void Update()
	{
		if (target == null)
			return;
		transform.position = target.position + target.rotation * new Vector3(0, 5, -10);
		transform.LookAt(target);
	}
}
