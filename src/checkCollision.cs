/*
 * Handles trigger contacts by the tag of the other collider. Obstacles lower health, and pins add
 * 100 to the level score. Save points record a respawn position, helicopters are hidden, and
 * slow-motion zones change the camera and toggle slow motion. Zones carry this component too, and
 * their set_angle field picks the camera mode. Update binds keys to camera modes.
 */
using UnityEngine;




public class checkCollision : MonoBehaviour
{
  private int currentPinScore;
  public Vector3 currentCarPosition;
  public static checkCollision Instance;

  public Angle_v set_angle;
  public enum Angle_v {None,Top,Left,Back,Random};

  // Start is called before the first frame update
  void Start()
  {
    // Copies on both the vehicle and the zones run this line, so the copy whose Start runs last
    // owns Instance.
    Instance = this;
    
    currentCarPosition = GameObject.FindWithTag("startingsavepoint").transform.position;

    Debug.Log(set_angle);
  }
  public void OnTriggerEnter(Collider c)
  {
    if (c.gameObject.tag == "Obstacles")
    {
      LevelComplete.obj.DecreaseHealth();
    }
    if (c.gameObject.tag == "Pins")
    {
      currentPinScore = 100;
      GameManager.LevelScore += currentPinScore;

      // Turning off the pin's collider keeps the same pin from scoring again.
      c.gameObject.GetComponent<MeshCollider>().enabled = false;
    }

    if (c.gameObject.tag == "slowmotion")
    {
      CameraChange(c.gameObject);
      // One second later, the slow-motion button is clicked again and the camera goes back to
      // third person.
      Invoke("Rest_CamRcc", 1f);
    }
    if (c.gameObject.tag == "SavePoint")
    {
      // The respawn point is taken from the save point's first child, not from the trigger itself.
      currentCarPosition = new Vector3(c.gameObject.transform.GetChild(0).transform.position.x, c.gameObject.transform.GetChild(0).transform.position.y, c.gameObject.transform.GetChild(0).transform.position.z);
    }
    if (c.gameObject.tag == "Helicaptor")
    {
      BlastheliCaptor(c.gameObject);
    }
}
  void BlastheliCaptor(GameObject obj_heli)
  {
    obj_heli.SetActive(false);
  }
  public void ResetCam()
  {
    RCC_Camera.obj.ChangeCamera(RCC_Camera.CameraMode.TPS);
  }
  void SlowMotionCalling()
  {
    RCC_UIDashboardButton._inst._buttonType = RCC_UIDashboardButton.ButtonType.SlowMo;
    RCC_UIDashboardButton._inst.OnClicked();
  }
  void Rest_CamRcc()
  {
    SlowMotionCalling();
    RCC_Camera.obj.ChangeCamera(RCC_Camera.CameraMode.TPS);
  }
  void CameraChange(GameObject _Obj)
  {
    SlowMotionCalling();
    Debug.Log(_Obj.GetComponent<checkCollision>().set_angle);
    // None and Random leave the camera unchanged but still toggle slow motion.
    if (_Obj.GetComponent<checkCollision>().set_angle == Angle_v.Top)
    {
      RCC_Camera.obj.ChangeCamera(RCC_Camera.CameraMode.TOP);
      Debug.Log("I am here");
    }
    if (_Obj.GetComponent<checkCollision>().set_angle == Angle_v.Left)
    {
      RCC_Camera.obj.ChangeCamera(RCC_Camera.CameraMode.ORBIT);
    }
    if (_Obj.GetComponent<checkCollision>().set_angle == Angle_v.Back)
    {
      RCC_Camera.obj.ChangeCamera(RCC_Camera.CameraMode.FPS);
    }
  }
   
  // Update is called once per frame
  void Update()
  {
    if (Input.GetKeyDown(KeyCode.H))
      RCC_Camera.obj.ChangeCamera(RCC_Camera.CameraMode.FPS);
    if (Input.GetKeyDown(KeyCode.C))
      RCC_Camera.obj.ChangeCamera(RCC_Camera.CameraMode.CINEMATIC);
    if (Input.GetKeyDown(KeyCode.O))
      RCC_Camera.obj.ChangeCamera(RCC_Camera.CameraMode.ORBIT);
    if (Input.GetKeyDown(KeyCode.U))
      RCC_Camera.obj.ChangeCamera(RCC_Camera.CameraMode.WHEEL);
    if (Input.GetKeyDown(KeyCode.T))
      RCC_Camera.obj.ChangeCamera(RCC_Camera.CameraMode.TOP);

  }
  
}
