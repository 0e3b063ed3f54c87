using UnityEngine;

/// <summary>
/// The single T of the scene it is in, found or made on first use like SingeltonBase, but not kept
/// over scene loads.
/// </summary>
public class SingletonForScripts<T> : SingeltonBase<T> where T : MonoBehaviour
{
	protected override bool Persistent { get { return false; } }
}
