// Stands in for UnityEngine.Time: the engine stand-in's clock, 1/60 s of real time a frame, scaled by
// timeScale (0 stops time: deltaTime 0, no fixed steps, nothing falls due). deltaTime in FixedUpdate is
// fixedDeltaTime, as in Unity.
namespace UnityEngine
{
	public static class Time
	{
		internal static double now;
		internal static float delta;
		internal static bool inFixed;
		static float scale = 1f;

		public static float time => (float)now;
		public static float deltaTime => inFixed ? fixedDeltaTime : delta;
		public static float fixedDeltaTime => 0.02f;
		public static float timeScale { get { return scale; } set { scale = value < 0f ? 0f : value; } }
		public static int frameCount { get; private set; }

		internal static void Advance(double seconds)
		{
			frameCount++;
			delta = (float)(seconds * scale);
			now += seconds * scale;
		}

		internal static void Reset() { now = 0; delta = 0f; scale = 1f; frameCount = 0; inFixed = false; }
	}
}
