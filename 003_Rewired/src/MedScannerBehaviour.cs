/*
 * Unity component holding only a Vector3 offset, set per instance in the Inspector.
 */
using UnityEngine;

public class MedScannerBehaviour : MonoBehaviour
{
	public Vector3 Offset;
}
