using UnityEngine;
using UnityEngine.SceneManagement;

public class charFail : MonoBehaviour
{
  // Start is called before the first frame update
  void Start()
  {
    
  }

  // Update is called once per frame
  void Update()
  {
    
  }

  private void OnTriggerEnter(Collider other)
  {
    if (other.gameObject.tag == "MyChar")
    {
      // Reloads the active scene by name, so the whole level restarts from scratch.
      SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
  }
}
