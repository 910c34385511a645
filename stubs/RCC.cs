// Stand-in for the car controller (RCC_*): the camera, the dashboard's slow-motion button and the
// player getting into the car, as far as the game's scripts call them. Each static is set in Awake.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
	public enum CameraMode { TPS, FPS, WHEEL, CINEMATIC, TOP, ORBIT }

	public static RCC_Camera obj;
	public CameraMode cameraMode;

	void Awake ( ) { obj = this; }

	public void ChangeCamera ( CameraMode mode )
	{
		cameraMode = mode;
		Debug.Log ( "camera: " + mode );
	}
}

public class RCC_UIDashboardButton : MonoBehaviour
{
	public enum ButtonType { SlowMo }

	public static RCC_UIDashboardButton _inst;
	public ButtonType _buttonType;

	void Awake ( ) { _inst = this; }

	/// <summary>SlowMo turns slow motion (half speed) on, or off when it is on.</summary>
	public void OnClicked ( )
	{
		if ( _buttonType == ButtonType.SlowMo ) {
			Time.timeScale = Time.timeScale == 1 ? 0.5f : 1;
			Debug.Log ( "slow motion: " + ( Time.timeScale < 1 ? "on" : "off" ) );
		}
	}
}

public class RCC_EnterExitCar : MonoBehaviour
{
	public static RCC_EnterExitCar obj;
	public bool isPlayerIn;
	public bool alreadyLevelFailShown;

	void Awake ( ) { obj = this; }
}

public class RCC_EnterExitPlayer : MonoBehaviour
{
	public static RCC_EnterExitPlayer obj;
	public GameObject StartDriveBtn;

	void Awake ( ) { obj = this; }

	public void AfterEnteringAnim ( )
	{
		RCC_EnterExitCar.obj.isPlayerIn = true;
	}
}
