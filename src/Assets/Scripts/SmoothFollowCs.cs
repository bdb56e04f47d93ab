/*
 * Keeps the camera at a fixed z gap behind the target and counts forward distance. Start fixes the
 * gap and the starting z, then each Update, unless horseDead is set, adds only forward movement to
 * runZ, so moving backward never lowers distanceTraveled.
 */
using UnityEngine;

public class SmoothFollowCs : MonoBehaviour
{
	public static SmoothFollowCs mee;
	public Camera cam;
	public Transform target;
	public GUITexture magnetIcon;
	public bool horseDead;
	public bool onlyTopView;
	public bool runOnGround;
	public int changeCamPosition;
	public int distanceTraveled;
	float runZ;
	float lastZ;
	float offsetZ;

	void Awake()
	{
		mee = this;
	}

	void Start()
	{
		lastZ = target.position.z;
		offsetZ = cam.transform.position.z - target.position.z;
	}

	void Update()
	{
		if (!horseDead)
		{
			if (target.position.z > lastZ)
			{
				runZ += target.position.z - lastZ;
			}
			lastZ = target.position.z;
			// The cast truncates, so 12.9 units travelled shows as 12.
			distanceTraveled = (int)runZ;
			cam.transform.position = new Vector3(cam.transform.position.x, cam.transform.position.y, target.position.z + offsetZ);
		}
	}

	public void PlayAreaCheck()
	{
		Gui_PlayArea.mee.gameObject.SetActive(false);
	}

	public void powerModeOn()
	{
		PlyerMStright.mee.Invoke("stopGameTesting", 10f);
	}
}
