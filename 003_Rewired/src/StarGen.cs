/*
 * Declares a Unity component's inspector settings and its private buffers: a Stars array, a vertex
 * array and a mesh.
 */
using System;
using UnityEngine;

public class StarGen : MonoBehaviour
{
	private const float RateStep = 0.05f;

	public int NumStars;

	public float Length;

	public float Width;

	public Vector2 Direction;

	private Vector2 offset;

	private Vector2 velocity;

	private float elapsed;

	public FloatRange Rates;

	[HideInInspector]
	private StarGen.Stars[] stars;

	[HideInInspector]
	private Vector3[] vertices;

	[HideInInspector]
	private Mesh mesh;

	[Serializable]
	private struct Stars
	{
		public float Size;

		public float Rate;

		public float PositionX;

		public float PositionY;
	}
}
