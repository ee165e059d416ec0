/*
 * Unity component whose only member is a public prefab field, which Unity serializes and shows in
 * the Inspector.
 */
using UnityEngine;

public class SnowAttacher : MonoBehaviour
{
	public GameObject SnowPrefab;
}
