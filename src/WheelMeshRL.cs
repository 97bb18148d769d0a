/*
 * Re-skins the rear-left wheel at Start according to the GameManager vehicle index. It writes the
 * chosen mesh and material array to the components found by GetComponentInParent and to this
 * object's own MeshFilter and MeshRenderer. Index -2 moves the parent to a fixed local point and
 * zeroes this object's offset. Indices 2 and 3 set a uniform small scale, and any other index
 * changes nothing.
 */
using UnityEngine;

public class WheelMeshRL : MonoBehaviour
{
	public Mesh car2meshRL;
	public Mesh car3meshRL;
	public Mesh car4meshRL;
	public Material[] materialRL2;
	public Material[] materialRL3;
	public Material[] materialRL4;
	private Vector3 wheelScale;
	private MeshFilter currentMesh;
	private MeshRenderer meshrenderRL;
	/// <summary>
	/// This is the per-axis scale that Start uses for indices 2 and 3.
	/// </summary>
	private float value = 0.0215859f;
	// Use this for initialization
		void Start ()
		{
				wheelScale = new Vector3 (value, value, value);
				// The index is read once, so the wheel does not follow later changes to the
				// selected vehicle.
				int index = Singleton<GameManager>.Instance.currentVehicleIndex;
				switch (index) {
				case -2:
						// The parent ends at x -0.801; the rear-right script uses +0.801 with the
						// same y and z, which mirrors the two rear wheels across the vehicle's
						// centre.
						gameObject.transform.parent.transform.localPosition = new Vector3 (-0.801f, -0.485f, -1.371f);
						gameObject.transform.localPosition = new Vector3 (0, 0, 0);
						// Because GetComponentInParent looks at this object first, these two calls
						// can hit the same components that are set again just below.
						gameObject.GetComponentInParent<MeshFilter> ().mesh = car2meshRL;
						gameObject.GetComponentInParent<MeshRenderer> ().materials = materialRL2;
						currentMesh = GetComponent<MeshFilter> ();
						currentMesh.mesh = car2meshRL;
						meshrenderRL = GetComponent<MeshRenderer> ();
						meshrenderRL.materials = materialRL2;
						break;
				case 2:
						gameObject.GetComponentInParent<MeshFilter> ().mesh = car3meshRL;
						gameObject.GetComponentInParent<MeshRenderer> ().materials = materialRL3;
						currentMesh = GetComponent<MeshFilter> ();
						currentMesh.mesh = car3meshRL;
						meshrenderRL = GetComponent<MeshRenderer> ();
						meshrenderRL.materials = materialRL3;
						gameObject.transform.localScale = wheelScale;
						break;
				case 3:
						gameObject.GetComponentInParent<MeshFilter> ().mesh = car4meshRL;
						gameObject.GetComponentInParent<MeshRenderer> ().materials = materialRL4;
						currentMesh = GetComponent<MeshFilter> ();
						currentMesh.mesh = car4meshRL;
						meshrenderRL = GetComponent<MeshRenderer> ();
						// The scale is overwritten, not multiplied, so the result is 0.0215859 on
						// every axis whatever the scene held.
						gameObject.transform.localScale = wheelScale;
						meshrenderRL.materials = materialRL4;
						break;
				default:
						break;
				}
		}


	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
