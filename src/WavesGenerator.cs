/*
 * Animates a mesh as a wave each frame by raising every vertex's y by a sine of time plus that
 * vertex's rest coordinates.
 */
using UnityEngine;

public class WavesGenerator : MonoBehaviour
{
    private Vector3[] baseVertices;
    float scale = 10f;
    float speed = 1f;

    private void Update()
    {
        Mesh mesh = GetComponent<MeshFilter>().mesh;
        // The rest shape is read only once, so each frame offsets the original vertices instead of
        // adding to last frame's result.
        if(baseVertices == null)
        {
            baseVertices = mesh.vertices;
        }
        Vector3[] vertices = new Vector3[baseVertices.Length];

        for(int i = 0; i < vertices.Length; i++)
        {
            Vector3 vertex = baseVertices[i];
            // For a rest vertex (1, 0, 2) at time 0.5, the phase is 0.5 + 3 = 3.5, so y shifts by
            // sin(3.5) * 10, about -3.5.
            vertex.y += Mathf.Sin(Time.time * speed + baseVertices[i].x + baseVertices[i].y + baseVertices[i].z) * scale;
            vertices[i] = vertex;
        }
        mesh.vertices = vertices;
        mesh.RecalculateNormals();
    }
}
