/*
 * Plays a mesh flipbook by setting the MeshFilter's mesh each frame to a looping frame chosen from
 * elapsed time.
 */
using UnityEngine;

public class MeshAnimator : MonoBehaviour
{
	private void Start()
	{
		this.meshFilter = base.GetComponent<MeshFilter>();
	}

	private void Update()
	{
		this.timer += Time.deltaTime;
		// With frameRate 10 and timer 2.35, the frame is 23, which wraps to 7 with eight Frames.
		this.currentFrame = (int)(this.timer * this.frameRate) % this.Frames.Length;
		this.meshFilter.mesh = this.Frames[this.currentFrame];
	}

	private MeshFilter meshFilter;

	public Mesh[] Frames;

	public float frameRate;

	private float timer;

	private int currentFrame;
}
