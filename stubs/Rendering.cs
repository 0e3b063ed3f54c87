// Stands in for UnityEngine's rendering holders: Renderer, MeshRenderer, SkinnedMeshRenderer, Material,
// Texture, Texture2D, RenderTexture, Sprite, TextMesh, Mesh, MeshFilter, Light, LightShadows,
// ParticleSystem, Terrain and UnityEngine.Rendering.ShadowCastingMode. They hold values; nothing is drawn.
using UnityEngine.Rendering;

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off, On }
}

namespace UnityEngine
{
	public class Material : Object
	{
		internal object owner; // the renderer that made this instance (Renderer.material)
		public Color color = Color.white;
		public Material() { }
		public Material(Material source) { name = source.name; color = source.color; }
	}

	public class Renderer : Component
	{
		Material[] mats = new Material[0];
		public bool enabled { get; set; } = true;
		public bool receiveShadows { get; set; } = true;
		public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
		// Like Unity, materials hands out and takes copies of the array.
		public Material[] materials { get { return (Material[])mats.Clone(); } set { mats = (Material[])value.Clone(); } }
		public Material sharedMaterial
		{
			get { return mats.Length > 0 ? mats[0] : null; }
			set { Material[] m = mats.Length > 0 ? (Material[])mats.Clone() : new Material[1]; m[0] = value; mats = m; }
		}
		// Reading material gives this renderer its own copy once (so clones do not share it).
		public Material material
		{
			get
			{
				Material m = sharedMaterial;
				if (m == null || m.owner != (object)this)
				{
					m = m == null ? new Material() : new Material(m) { name = m.name + " (Instance)" };
					m.owner = this;
					sharedMaterial = m;
				}
				return m;
			}
			set { sharedMaterial = value; }
		}
	}

	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public bool Resize(int width, int height) { this.width = width; this.height = height; return true; }
		public void Apply() { }
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		// Like Unity, a rect outside the texture fails: an error line and null.
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			if (texture == null || rect.x < 0 || rect.y < 0 || rect.x + rect.width > texture.width || rect.y + rect.height > texture.height)
			{
				Debug.LogError("Could not create sprite (" + rect.width + "x" + rect.height + ") from a " + (texture == null ? "missing" : texture.width + "x" + texture.height) + " texture.");
				return null;
			}
			return new Sprite { texture = texture, name = texture.name };
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Mesh : Object
	{
		internal object owner; // the filter that made this instance (MeshFilter.mesh)
		Vector3[] verts = new Vector3[0];
		public Vector3[] vertices { get { return (Vector3[])verts.Clone(); } set { verts = (Vector3[])value.Clone(); } }
		public void RecalculateNormals() { }
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		// Reading mesh gives this filter its own copy once, as Unity does.
		public Mesh mesh
		{
			get
			{
				if (sharedMesh == null || sharedMesh.owner != (object)this)
					sharedMesh = new Mesh { name = sharedMesh == null ? "" : sharedMesh.name, vertices = sharedMesh == null ? new Vector3[0] : sharedMesh.vertices, owner = this };
				return sharedMesh;
			}
		}
	}

	public enum LightShadows { None, Hard }

	public class Light : Behaviour
	{
		public LightShadows shadows = LightShadows.None;
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission { get; set; } = true;
		public void Clear() { }
	}

	public class Terrain : Behaviour { }
}
