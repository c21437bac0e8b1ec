/*
 * Deforms the attached mesh by adding time-shifted noise to every vertex. The offset size is set
 * by scale, and speed sets how fast the noise moves. Updates runs every 0.05 s after a 50 s delay.
 * The starting vertex positions are cached on the first run, so offsets never pile up between
 * calls. Bounds are recomputed after each change, and normals only when recalculateNormals is set.
 */
using UnityEngine;

[System.Serializable]
public class CrumpleMesh : MonoBehaviour {

	public float scale = 1;

	public float speed = 1;

	public bool recalculateNormals;

	/// <summary>
	/// Undeformed vertex positions, captured from the mesh on the first Updates call; every later
	/// frame is offset from these.
	/// </summary>
	private Vector3[] baseVertices;

	private Perlin noise;

	
	void Start () {	
		noise = new Perlin();
		InvokeRepeating("Updates", 50, 0.05f);
	}
	
	void Updates () {	
		// MeshFilter.mesh gives this object its own mesh instance, so writing vertices does not
		// touch other objects sharing the asset.
		Mesh mesh = ((MeshFilter)GetComponent(typeof(MeshFilter))).mesh;
		if (baseVertices == null)
			baseVertices = mesh.vertices;
		
		Vector3[] vertices = new Vector3[baseVertices.Length];
		// Each axis adds a different constant to the same time value, so the x, y and z offsets
		// come from different points in the noise field.
		float pertY = Time.time * speed + 0.1365143f;
		float pertZ = Time.time * speed + 1.21688f;
		float pertX = Time.time * speed + 2.5564f;
		for (int i=0;i<vertices.Length;i++) {
			Vector3 vertex = baseVertices[i];
			vertex.x += noise.Noise(pertY + vertex.x, pertY + vertex.y, pertY + vertex.z) * scale;
			vertex.y += noise.Noise(pertZ + vertex.x, pertZ + vertex.y, pertZ + vertex.z) * scale;
			vertex.z += noise.Noise(pertX + vertex.x, pertX + vertex.y, pertX + vertex.z) * scale;
			vertices[i] = vertex;
		}
		
		mesh.vertices = vertices;
		if (recalculateNormals)
			mesh.RecalculateNormals();
		mesh.RecalculateBounds();
	}
}
