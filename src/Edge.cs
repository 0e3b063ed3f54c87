using System;
using UnityEngine;

/// <summary>
/// Represents an edge of a triangle.
/// </summary>
public class Edge
{
    // Points
    /// <summary>
    /// Index into vertex list
    /// </summary>
    public int index;

    // Points
    /// <summary>
    /// Edge's first point.
    /// </summary>
    public Point point0;

    /// <summary>
    /// Edge's second point.
    /// </summary>
    public Point point1;

    // Line
    /// <summary>
    /// Direction of the line that intersects with point0 and point1.
    /// </summary>
    public Vector3 line;

    /// <summary>
    /// Constructor for the Edge class.
    /// </summary>
    /// <param name="point0">Edge's first point.</param>
    /// <param name="point1">Edge's second point.</param>
    public Edge(Point point0, Point point1)
    {
        this.point0 = point0;
        this.point1 = point1;
        // This is not normalized, and its length equals the edge length. For example, (0,0,0) to
        // (2,0,0) gives (2,0,0). It is a copy taken now, so later point moves do not update it.
        this.line = point1.position - point0.position;
    }
}
