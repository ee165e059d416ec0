/*
 * Unity component that stores a position readable outside the class, a public offset vector and an
 * occupant Behaviour reference.
 */
using UnityEngine;

public class DragSlot : MonoBehaviour
{
	public Vector3 SlotPosition { get; private set; }

	public Vector3 Offset;

	public Behaviour Occupant;
}
