/*
 * Moves the mesh's vertices every frame by adding a sine wave and Perlin noise to their original
 * heights, then rebuilds the normals.
 */
using UnityEngine;

public class WaveGen : MonoBehaviour
{
	private Vector3[] baseHeight;

	private float scale = 0.1f;

	private float speed = 1f;

	private float noiseStrength = 1f;

	private float noiseWalk = 1f;

	private void Update()
	{
		Mesh mesh = GetComponent<MeshFilter>().mesh;
		if (this.baseHeight == null)
		{
			// The original vertices are stored only once, so the offsets are always applied to
			// them and never add up from frame to frame.
			this.baseHeight = mesh.vertices;
		}
		Vector3[] vertices = new Vector3[this.baseHeight.Length];
		for (int i = 0; i < vertices.Length; i++)
		{
			Vector3 vertex = this.baseHeight[i];
			vertex.y += Mathf.Sin(Time.time * this.speed + this.baseHeight[i].x + this.baseHeight[i].y + this.baseHeight[i].z) * this.scale;
			// noiseWalk never changes, so the noise shifts over time only through the slow sine on
			// its second input.
			vertex.y += Mathf.PerlinNoise(this.baseHeight[i].x + this.noiseWalk, this.baseHeight[i].y + Mathf.Sin(Time.time * 0.1f)) * this.noiseStrength;
			vertices[i] = vertex;
		}
		mesh.vertices = vertices;
		// Normals are rebuilt so the lighting follows the moved surface.
		mesh.RecalculateNormals();
	}
}
