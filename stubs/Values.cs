// Stands in for UnityEngine's Color, Rect and Random value helpers.
namespace UnityEngine
{
	public struct Color
	{
		public float a;
		public Color(float r, float g, float b, float a = 1f) { this.a = a; }
		public static Color white => new Color(1, 1, 1);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Random
	{
		static System.Random rng = new System.Random();
		// Unity's int form excludes max; an empty range gives min.
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
	}
}
