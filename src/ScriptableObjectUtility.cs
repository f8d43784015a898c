using UnityEngine;

public static class ScriptableObjectUtility
{
	/// <summary>
	/// Constrained to ScriptableObject types; the body does nothing.
	/// </summary>
	public static void CreateAsset<T> ( ) where T : ScriptableObject
	{
	}
}
