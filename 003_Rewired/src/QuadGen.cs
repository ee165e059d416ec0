/*
 * Unity component that exposes width, height, subdivision counts and a Perlin X frequency as
 * inspector fields.
 */
using UnityEngine;

public class QuadGen : MonoBehaviour
{
    public float Width;

    public float Height;

    public int WidthSubdivisions;

    public int HeightSubdivisions;

    public float PerlinFreqX;
}
