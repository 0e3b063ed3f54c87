using UnityEngine;

/// <summary>
/// On a cat's hair container: gives the hair renderer (the first Renderer on it or its children) one
/// of its materials by index.
/// </summary>
public class HairTextureHandler : MonoBehaviour {

	public Material[] hairMaterials;

	public void setHairTexture(int index)
	{
		GetComponentInChildren<Renderer>().material = hairMaterials[index];
	}
}
