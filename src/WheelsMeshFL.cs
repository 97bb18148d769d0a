/*
 * Chooses the front-left wheel's mesh and materials at Start from the GameManager vehicle index.
 * Unlike the other wheel scripts, index -2 only swaps the mesh and materials and does not move any
 * transform. Indices 2 and 3 also set a small uniform scale, and unlisted indices leave the wheel
 * as placed in the scene.
 */
using UnityEngine;

public class WheelsMeshFL : MonoBehaviour
{
	public Mesh car2meshFL;
	public Mesh car3meshFL;
	public Mesh car4meshFL;
	public Material[] materialFL2;
	public Material[] materialFL3;
	public Material[] materialFL4;
	private Vector3 wheelScale;
	private MeshFilter currentMesh;
	private MeshRenderer meshrenderFL;
	/// <summary>
	/// Start copies this value into all three components of wheelScale.
	/// </summary>
	private float value = 0.0215859f;
	// Use this for initialization
		void Start ()
		{
				wheelScale = new Vector3 (value, value, value);
				// The index is read once at Start and is not checked again later.
				int index = Singleton<GameManager>.Instance.currentVehicleIndex;
				switch (index) {
				case -2:
						// GetComponentInParent searches this object before its parents, so this
						// may write the same MeshFilter that currentMesh gets below.
						gameObject.GetComponentInParent<MeshFilter> ().mesh = car2meshFL;
						gameObject.GetComponentInParent<MeshRenderer> ().materials = materialFL2;
						currentMesh = GetComponent<MeshFilter> ();
						currentMesh.mesh = car2meshFL;
						meshrenderFL = GetComponent<MeshRenderer> ();
						meshrenderFL.materials = materialFL2;
						break;
				case 2:
						gameObject.GetComponentInParent<MeshFilter> ().mesh = car3meshFL;
						gameObject.GetComponentInParent<MeshRenderer> ().materials = materialFL3;
						currentMesh = GetComponent<MeshFilter> ();
						currentMesh.mesh = car3meshFL;
						meshrenderFL = GetComponent<MeshRenderer> ();
						meshrenderFL.materials = materialFL3;
						// This overwrites any scale set in the scene, leaving exactly 0.0215859 on
						// each axis.
						gameObject.transform.localScale = wheelScale;
						break;
				case 3:
						gameObject.GetComponentInParent<MeshFilter> ().mesh = car4meshFL;
						gameObject.GetComponentInParent<MeshRenderer> ().materials = materialFL4;
						currentMesh = GetComponent<MeshFilter> ();
						currentMesh.mesh = car4meshFL;
						meshrenderFL = GetComponent<MeshRenderer> ();
						meshrenderFL.materials = materialFL4;
						gameObject.transform.localScale = wheelScale;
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
