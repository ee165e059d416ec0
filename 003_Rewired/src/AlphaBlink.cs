/*
 * Fades the object's sprite or mesh colour in and out on a sine wave lasting Period seconds; Start
 * caches the renderers once, then each Update rewrites the alpha.
 */
using UnityEngine;

public class AlphaBlink : MonoBehaviour
{
	public float Period = 0.6f;

	public float Ratio = 0.5f;

	private SpriteRenderer spriteRenderer;

	private MeshRenderer meshRenderer;

	public FloatRange AlphaRange = new FloatRange(0.25f, 1f);

	public Color baseColor = Color.white;

	private void Start()
	{
		this.ResolveRenderers();
	}

	private void ResolveRenderers()
	{
		if (!this.spriteRenderer)
		{
			this.spriteRenderer = base.GetComponent<SpriteRenderer>();
		}
		if (!this.meshRenderer)
		{
			this.meshRenderer = base.GetComponent<MeshRenderer>();
		}
	}

	private void SetAlpha(float alpha)
	{
		// A sprite renderer wins, and the mesh is only tinted when there is no sprite renderer.
		if (this.spriteRenderer)
		{
			this.spriteRenderer.color = new Color(this.baseColor.r, this.baseColor.g, this.baseColor.b, alpha);
			return;
		}
		if (this.meshRenderer)
		{
			this.meshRenderer.material.color = new Color(this.baseColor.r, this.baseColor.g, this.baseColor.b, alpha);
		}
	}

	public void SetColor(Color color)
	{
		if (this.spriteRenderer)
		{
			this.spriteRenderer.color = color;
		}
		if (this.meshRenderer)
		{
			this.meshRenderer.material.color = color;
		}
	}

	public void Update()
	{
		// The lerp fraction swings between 1 - Ratio and 1; with Ratio 0.5 it runs from 0.5 to 1.
		this.SetAlpha(this.AlphaRange.Lerp(1f - this.Ratio + this.Ratio * (1f + Mathf.Sin(6.28318548f * (Time.time / this.Period))) / 2f));
	}
}
