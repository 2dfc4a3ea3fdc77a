/*
 * Breaks this object's mesh into separate triangle objects. SplitMesh is a coroutine, so it does
 * nothing until it is passed to StartCoroutine. It copies each triangle's vertices, normals and
 * UVs into a new two-sided mesh, gives that mesh a rigidbody hit by a random explosion force, and
 * sets it to be destroyed after a random time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TriangleExplosion : MonoBehaviour
{
	/// <summary>
	/// Builds one physics object per triangle, then hides this renderer; with destroy, it also
	/// destroys this GameObject.
	/// </summary>
	public IEnumerator SplitMesh(bool destroy)
	{
		// If either component is missing, the coroutine waits one frame and then goes on to the
		// code below; it does not exit here.
		if (GetComponent<MeshFilter>() == null || GetComponent<SkinnedMeshRenderer>() == null)
		{
			yield return null;
		}
		if (GetComponent<Collider>())
		{
			// Turning off the collider stops the new pieces, which appear at this position, from
			// hitting it.
			GetComponent<Collider>().enabled = false;
		}
		Mesh M = new Mesh();
		if (GetComponent<MeshFilter>())
		{
			M = GetComponent<MeshFilter>().mesh;
		}
		else if (GetComponent<SkinnedMeshRenderer>())
		{
			M = GetComponent<SkinnedMeshRenderer>().sharedMesh;
		}
		Material[] materials = new Material[0];
		if (GetComponent<MeshRenderer>())
		{
			materials = GetComponent<MeshRenderer>().materials;
		}
		else if (GetComponent<SkinnedMeshRenderer>())
		{
			materials = GetComponent<SkinnedMeshRenderer>().materials;
		}
		// Each Mesh array property returns a new copy, so the arrays are read once here rather
		// than inside the loops.
		Vector3[] verts = M.vertices;
		Vector3[] normals = M.normals;
		Vector2[] uvs = M.uv;
		for (int submesh = 0; submesh < M.subMeshCount; submesh++)
		{
			int[] indices = M.GetTriangles(submesh);
			// Indices come in groups of three: index 6 starts the third triangle, which is named
			// Triangle 2.
			for (int i = 0; i < indices.Length; i += 3)
			{
				Vector3[] newVerts = new Vector3[3];
				Vector3[] newNormals = new Vector3[3];
				Vector2[] newUvs = new Vector2[3];
				for (int j = 0; j < 3; j++)
				{
					int index = indices[i + j];
					newVerts[j] = verts[index];
					newUvs[j] = uvs[index];
					newNormals[j] = normals[index];
				}
				Mesh mesh = new Mesh();
				mesh.vertices = newVerts;
				mesh.normals = newNormals;
				mesh.uv = newUvs;
				// Giving the triangle in both winding orders makes it visible from both sides.
				mesh.triangles = new int[]
				{
					0,
					1,
					2,
					2,
					1,
					0
				};
				GameObject triangle = new GameObject("Triangle " + i / 3);
				triangle.layer = LayerMask.NameToLayer("Particle");
				triangle.transform.position = transform.position;
				triangle.transform.rotation = transform.rotation;
				// A triangle's submesh number picks its material from the renderer's material
				// array.
				triangle.AddComponent<MeshRenderer>().material = materials[submesh];
				triangle.AddComponent<MeshFilter>().mesh = mesh;
				triangle.AddComponent<BoxCollider>();
				// The explosion centre is moved up to 0.5 along x and z but only upward on y, so
				// the pieces scatter and tend to rise.
				Vector3 explosionPos = new Vector3(transform.position.x + UnityEngine.Random.Range(-0.5f, 0.5f), transform.position.y + UnityEngine.Random.Range(0f, 0.5f), transform.position.z + UnityEngine.Random.Range(-0.5f, 0.5f));
				// The int overload of Random.Range gives 300 to 499.
				triangle.AddComponent<Rigidbody>().AddExplosionForce(UnityEngine.Random.Range(300, 500), explosionPos, 5f);
				// Each piece lasts 5 to 10 seconds, so the pieces vanish at different times.
				Destroy(triangle, 5f + UnityEngine.Random.Range(0f, 5f));
			}
		}
		// The renderer is hidden rather than removed, so the object itself stays when destroy is
		// false.
		GetComponent<Renderer>().enabled = false;
		if (destroy)
		{
			Destroy(gameObject);
		}
	}
}
