/*
 * Picks the rear-right wheel's mesh and materials at Start from the GameManager vehicle index. For
 * each handled index it writes them to the components that GetComponentInParent finds and to this
 * object's own MeshFilter and MeshRenderer. Index -2 also places the parent at a fixed local point
 * with this object centred on it. Indices 2 and 3 shrink this object uniformly, and any other
 * index leaves the scene setup as it is.
 */
using UnityEngine;

public class wheelMeshRR : MonoBehaviour
{
		public Mesh car2meshRR;
		public Mesh car3meshRR;
		public Mesh car4meshRR;

		public Material[] materialRR2;
		public Material[] materialRR3;
		public Material[] materialRR4;
		private Vector3 wheelScale;
		private MeshFilter currentMesh;
		private MeshRenderer meshrenderRR;
		private Transform newParentPosition;
		/// <summary>
		/// Used as x, y and z of wheelScale for indices 2 and 3.
		/// </summary>
		private float value = 0.0215859f;

		// Use this for initialization
		void Start ()
		{
				wheelScale = new Vector3 (value, value, value);
				// The index is read only once here, so the wheel keeps the look chosen at Start.
				int index = Singleton<GameManager>.Instance.currentVehicleIndex;
				switch (index) {
				case -2:
						// This mirrors the rear-left position across x (0.801 here and -0.801
						// there) with the same y and z.
						gameObject.transform.parent.transform.localPosition = new Vector3 (0.801f, -0.485f, -1.371f);
						// Zeroing this object's offset makes the wheel sit exactly on the parent
						// point set above.
						gameObject.transform.localPosition = new Vector3 (0, 0, 0);
						currentMesh = GetComponent<MeshFilter> ();
						currentMesh.mesh = car2meshRR;
						// Because GetComponentInParent checks this object first, this can land on
						// the same MeshFilter that was just set through currentMesh.
						gameObject.GetComponentInParent<MeshFilter> ().mesh = car2meshRR;
						gameObject.GetComponentInParent<MeshRenderer> ().materials = materialRR2;
						meshrenderRR = GetComponent<MeshRenderer> ();
						meshrenderRR.materials = materialRR2;
						break;
				case 2:
						gameObject.GetComponentInParent<MeshFilter> ().mesh = car3meshRR;
						gameObject.GetComponentInParent<MeshRenderer> ().materials = materialRR3;
						currentMesh = GetComponent<MeshFilter> ();
						currentMesh.mesh = car3meshRR;
						meshrenderRR = GetComponent<MeshRenderer> ();
						meshrenderRR.materials = materialRR3;
						// The scale is assigned rather than multiplied, so every axis becomes
						// 0.0215859.
						gameObject.transform.localScale = wheelScale;
						break;
				case 3:
						gameObject.GetComponentInParent<MeshFilter> ().mesh = car4meshRR;
						gameObject.GetComponentInParent<MeshRenderer> ().materials = materialRR4;
						currentMesh = GetComponent<MeshFilter> ();
						currentMesh.mesh = car4meshRR;
						meshrenderRR = GetComponent<MeshRenderer> ();
						meshrenderRR.materials = materialRR4;
						gameObject.transform.localScale = wheelScale;
						break;
				// Any index other than -2, 2 or 3 keeps the mesh, materials, position and scale
				// from the scene.
				default:
						break;
				}
		}
		// Update is called once per frame
		void Update ()
		{

		}
}
