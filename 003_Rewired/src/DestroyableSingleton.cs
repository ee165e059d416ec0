using UnityEngine;

/// <summary>
/// One instance of T in the scene, made on first use; once it is destroyed, the next use makes
/// another.
/// </summary>
public class DestroyableSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	public static T Instance
	{
		get
		{
			if (!instance)
			{
				instance = new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return instance;
		}
	}
}
