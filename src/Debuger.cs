/*
 * Static wrappers that pass a string to Unity's Debug.Log or Debug.LogError.
 */
using UnityEngine;

public class Debuger : MonoBehaviour {

	public static void Log(string str)
	{
		Debug.Log (str);
	}

	public static void LogError(string str)
	{
		Debug.LogError (str);
	}
}
