using UnityEngine;

/// <summary>
/// On a cat's hair container: gives the hair renderer one of its materials by index.
/// </summary>
public class HairTextureHandler : MonoBehaviour {

	public Material[] hairMaterials;
	/// <summary>
	/// Optional; the first Renderer on this object or its children when not set.
	/// </summary>
	public Renderer hairRenderer;

	public void setHairTexture(int index)
	{
		if (hairMaterials == null || index < 0 || index >= hairMaterials.Length)
			return;
		if (!hairRenderer)
			hairRenderer = GetComponentInChildren<Renderer>();
		if (hairRenderer)
			hairRenderer.material = hairMaterials[index];
	}
}
