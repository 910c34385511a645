using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif

public class RandomSelector : MonoBehaviour {

	public GameObject[] pipes;

	// Use this for initialization
	void Start () {

		//Initially,make all the pipe tracks disabled..
		for(int i=0;i<pipes.Length;i++)
		{
			pipes[i].SetActive(false);
		}

		int rand = Random.Range (0, pipes.Length);

		pipes[rand].SetActive(true);

	}
}
