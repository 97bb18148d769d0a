// Stand-in for the game engine's built-in components and assets that src/ touches: Camera,
// Mesh, Material, MeshFilter, Renderer, MeshRenderer, Rigidbody, AudioSource, AudioClip and
// Collider. They hold their values; nothing is drawn, simulated beyond velocity, or heard.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera mainCamera
		{
			get
			{
				foreach (GameObject go in Engine.Live(true))
					if (go.tag == "MainCamera" && go.GetComponent<Camera>() != null)
						return go.GetComponent<Camera>();
				return null;
			}
		}
	}

	public class Mesh : Object
	{
	}

	public class Material : Object
	{
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials;
	}

	public class MeshRenderer : Renderer
	{
	}

	public enum RigidbodyConstraints
	{
		None,
		FreezeAll,
	}

	/// <summary>Each frame moves its object by velocity unless frozen.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool mute;
		public float volume = 1f;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
		}
	}

	public class Collider : Component
	{
	}
}
