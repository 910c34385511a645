using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Loads a scene and writes its progress as a percentage into a label while it loads.
/// </summary>
public class LoadingScript : MonoBehaviour
{
	public static LoadingScript _instance;

	void Awake ( )
	{
		_instance = this;
	}

	public void LoadScene ( int buildIndex, Text label )
	{
		StartCoroutine ( Loading ( buildIndex, label ) );
	}

	IEnumerator Loading ( int buildIndex, Text label )
	{
		AsyncOperation operation = SceneManager.LoadSceneAsync ( buildIndex );
		while ( !operation.isDone ) {
			label.text = (int)( operation.progress * 100 ) + "%";
			yield return null;
		}
	}
}
