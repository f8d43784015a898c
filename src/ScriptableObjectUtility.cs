using UnityEngine;
using UnityEditor;

public static class ScriptableObjectUtility
{
	/// <summary>
	/// Constrained to ScriptableObject types; saves a new T as Assets/T.asset, for example
	/// Assets/Highscore.asset.
	/// </summary>
	public static void CreateAsset<T> ( ) where T : ScriptableObject
	{
		T asset = ScriptableObject.CreateInstance<T> ();
		AssetDatabase.CreateAsset (asset, "Assets/" + typeof(T).Name + ".asset");
	}
}
