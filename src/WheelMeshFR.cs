/*
 * Re-skins the front-right wheel once at Start, using the vehicle index read from the GameManager
 * singleton. Each index it handles puts the same mesh and material array on the components found
 * by GetComponentInParent and on this object's own MeshFilter and MeshRenderer. Index -2 also
 * moves the parent to a fixed local point and recentres this object on it. Indices 2 and 3 shrink
 * this object instead, and any other index keeps the scene setup.
 */
using UnityEngine;

public class WheelMeshFR : MonoBehaviour
{
		public Mesh car2meshFR;
		public Mesh car3meshFR;
		public Mesh car4meshFR;
		public Material[] materialFR2;
		public Material[] materialFR3;
		public Material[] materialFR4;
		private Vector3 wheelScale;
		private MeshFilter currentMesh;
		private MeshRenderer meshrenderFR;
		/// <summary>
		/// This one factor is used on all three axes to build wheelScale in Start.
		/// </summary>
		private float value = 0.0215859f;
		
		// Use this for initialization
		void Start ()
		{
				wheelScale = new Vector3 (value, value, value);
				// The index is read only here, so a later change to it does not re-skin the wheel.
				int index = Singleton<GameManager>.Instance.currentVehicleIndex;
				switch (index) {
				case -2:
						// Zeroing this object's local position on the next line puts the wheel
						// exactly on the parent's new point.
						gameObject.transform.parent.transform.localPosition = new Vector3 (0.795f, -0.493f, 1.572f);
						gameObject.transform.localPosition = new Vector3 (0, 0, 0);
						// GetComponentInParent checks this object before its parents, so if this
						// object has its own components, this targets the same ones as the
						// GetComponent calls below.
						gameObject.GetComponentInParent<MeshFilter> ().mesh = car2meshFR;
						gameObject.GetComponentInParent<MeshRenderer> ().materials = materialFR2;
						currentMesh = GetComponent<MeshFilter> ();
						currentMesh.mesh = car2meshFR;
						meshrenderFR = GetComponent<MeshRenderer> ();
						meshrenderFR.materials = materialFR2;
						break;
				case 2:
						gameObject.GetComponentInParent<MeshFilter> ().mesh = car3meshFR;
						gameObject.GetComponentInParent<MeshRenderer> ().materials = materialFR3;
						currentMesh = GetComponent<MeshFilter> ();
						currentMesh.mesh = car3meshFR;
						meshrenderFR = GetComponent<MeshRenderer> ();
						// This replaces the scene scale rather than multiplying it, so every axis
						// becomes 0.0215859.
						gameObject.transform.localScale = wheelScale;
						meshrenderFR.materials = materialFR3;
						break;
				case 3:
						gameObject.GetComponentInParent<MeshFilter> ().mesh = car4meshFR;
						gameObject.GetComponentInParent<MeshRenderer> ().materials = materialFR4;
						currentMesh = GetComponent<MeshFilter> ();
						currentMesh.mesh = car4meshFR;
						meshrenderFR = GetComponent<MeshRenderer> ();
						meshrenderFR.materials = materialFR4;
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
