using UnityEngine;

public class WavesGenerator : MonoBehaviour
{
    private Vector3[] baseHeight;
    float scale = 10f;
    float speed = 1f;

    private void Update()
    {
        Mesh mesh = GetComponent<MeshFilter>().mesh;
        // The rest pose is captured once, and offsets are always applied to it, so the waves never
        // build up from frame to frame.
        if(baseHeight == null)
        {
            baseHeight = mesh.vertices;
        }
        Vector3[] vertices = new Vector3[baseHeight.Length];

        for(int i = 0; i < vertices.Length; i++)
        {
            Vector3 vertex = baseHeight[i];
            // The phase comes from x+y+z, so vertices with equal coordinate sums rise together.
            vertex.y += Mathf.Sin(Time.time * speed + baseHeight[i].x + baseHeight[i].y + baseHeight[i].z) * scale;
            vertices[i] = vertex;
        }
        mesh.vertices = vertices;
        mesh.RecalculateNormals();
    }
}
