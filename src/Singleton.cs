using UnityEngine;

/// <summary>
/// The live T in the scene; when there is none, a new GameObject with T.
/// </summary>
public static class Singleton<T> where T : MonoBehaviour {

	private static T instance;

	public static T Instance {
		get {
			if(!instance){
				Object[] found = Object.FindObjectsOfType(typeof(T));
				instance = found.Length > 0 ? (T)found[0] : new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return instance;
		}
	}
}
