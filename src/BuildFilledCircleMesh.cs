/*
 * Rebuilds the MeshFilter's mesh as a filled disc, but only on a frame where radius or elements
 * differ from the last build.
 */
using UnityEngine;

public class BuildFilledCircleMesh : MonoBehaviour {
	public float radius;
	public int elements;
	private float builtRadius;
	private int builtElements;

	public void Update () {
		if (radius == builtRadius && elements == builtElements) return;
		builtRadius = radius;
		builtElements = elements;
		// A fan of triangles around the centre, vertex 0; the rim vertices follow at the radius.
		Vector3[] vertices = new Vector3[elements + 1];
		int[] triangles = new int[elements * 3];
		for (int i = 0; i < elements; i++) {
			float angle = 2 * Mathf.PI * i / elements;
			vertices[i + 1] = new Vector3(Mathf.Sin(angle) * radius, Mathf.Cos(angle) * radius, 0);
			triangles[i * 3 + 1] = i + 1;
			// Triangle i is (0, i + 1, next), its 0 left by the array's default; the last one
			// wraps, so with 60 elements i = 59 gives (0, 60, 1).
			triangles[i * 3 + 2] = (i + 1) % elements + 1;
		}
		Mesh mesh = ((MeshFilter)GetComponent(typeof(MeshFilter))).mesh;
		mesh.vertices = vertices;
		mesh.triangles = triangles;
	}
}
