using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;

public static class Tools
{
	
	
    /// <summary>
    /// Determines if triangle: {triangle0, triangle1, triangle2} contains point.
    /// </summary>
    /// <param name="triangle0">Triangle's first point</param>
    /// <param name="triangle1">Triangle's second point</param>
    /// <param name="triangle2">Triangle's third point</param>
    /// <returns>True if triangle contains point, otherwise false</returns>
    public static bool IsPointInsideTriangle(ref Vector3 point, ref Vector3 triangle0, ref Vector3 triangle1, ref Vector3 triangle2)
    {
        // Triangle's normal
        var triangleNormal = Vector3.Cross(triangle1 - triangle0, triangle2 - triangle0);

        return IsPointInsideTriangle(ref point, ref triangle0, ref triangle1, ref triangle2, ref triangleNormal);
    }

    /// <summary>
    /// Determines if triangle: {triangle0, triangle1, triangle2} contains point.
    /// </summary>
    /// <param name="triangle0">Triangle's first point</param>
    /// <param name="triangle1">Triangle's second point</param>
    /// <param name="triangle2">Triangle's third point</param>
    /// <param name="triangleNormal">Input triangle's normal</param>
    /// <returns>True if triangle contains point, otherwise false</returns>
    public static bool IsPointInsideTriangle(ref Vector3 point, ref Vector3 triangle0, ref Vector3 triangle1, ref Vector3 triangle2, ref Vector3 triangleNormal)
    {
        // If triangle's normal is 0, then it's degenerated
        var degenerated = (Vector3.Cross(triangle1 - triangle0, triangle2 - triangle0) == Vector3.zero);
        if (degenerated) return false;

        // Vector from point to tringle's point
        var vectorPt0 = triangle0 - point;
        var vectorPt1 = triangle1 - point;
        var vectorPt2 = triangle2 - point;

        // Cross vectors
        var cross0 = Vector3.Cross(vectorPt0, vectorPt1);
        var cross1 = Vector3.Cross(vectorPt1, vectorPt2);
        var cross2 = Vector3.Cross(vectorPt2, vectorPt0);

        // Dot cross vectors to check if they are pointing to same direction
        if (Vector3.Dot(cross0, triangleNormal) < 0) return false;
        if (Vector3.Dot(cross1, triangleNormal) < 0) return false;
        if (Vector3.Dot(cross2, triangleNormal) < 0) return false;

        // Point is located inside the triangle
        return true;
    }
	
}
