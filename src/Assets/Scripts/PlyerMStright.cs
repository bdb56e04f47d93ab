/*
 * Drives an endless-runner player in Unity. Each frame while running, it turns device tilt into a
 * sideways target, reads mouse or touch drags as turn, roll or jump gestures, checks the ground
 * with a short downward raycast and forces a constant forward speed. Trigger and collision
 * callbacks collect coins and keys, switch sky, weather and camera, and call Fall on obstacles.
 * Fall sets StopRun, which halts all of Update, and schedules levelFailPopup, which either offers
 * a timed save-me screen when keys remain or shows the try-again screen and saves results to
 * PlayerPrefs. restoreCartPos resumes the run and opens a 3.5 second window in which GameTesting
 * makes "Obstacle" triggers harmless.
 */
using System.Collections;
using UnityEngine;

public class PlyerMStright : MonoBehaviour
{
	public GameObject Coineffect;
	private int tapDistance;
	public AudioClip fallClip;
	public AudioClip coinClip;
	public AudioClip jumpClip;
	public AudioClip runClip;
	public AudioClip powerClip1;
	public AudioClip loopcoinClip;
	public AudioClip magnetClip;
	/// <summary>
	/// Static handle to this instance, set in Start together with playerStraight.
	/// </summary>
	public static PlyerMStright mee;
	private GameObject testCoin;
	/// <summary>
	/// Key count mirrored from the PlayerPrefs keysNumber entry: loaded in Start, raised by lifeKey
	/// pickups, and levelFailPopup offers the save-me screen only while it is above zero.
	/// </summary>
	public static int totalKeysNSR;
	private AnimationManager animationManager;
	public Animator anim;
	public Transform center;
	public static PlyerMStright playerStraight;
	private int turnRight;
	private int turnLeft;
	public GameObject L;
	public GameObject R;
	public bool StopRun;
	/// <summary>
	/// Recomputed every running frame: true only when the 4-unit downward ray hits a collider
	/// tagged "Ground"; Jump refuses to fire without it.
	/// </summary>
	public bool isGround;
	private Vector3[] positionArray;
	private Ray ray;
	private LoopTrackCs lt;
	private bool feltDown;
	public ParticleEmitter waterPartcls;
	private float XX;
	private float YY;
	private float tempx;
	private float tempy;
	/// <summary>
	/// Gesture latch: set on press and release, cleared as soon as a swipe fires, so one drag
	/// triggers at most one action.
	/// </summary>
	private bool canPlayerMove;
	public static bool gototry = false;
	private Vector3 fallPos;
	private Vector3 dir;
	private float force = 1000f;
	public float speed = 1f;
	private Vector3 axis = Vector3.up;
	public float rotationSpeed = 10f;
	private int currentIndex = 1;
	/// <summary>
	/// Forward (z) speed written into the rigidbody velocity on every running frame.
	/// </summary>
	public float PlayerVelocity = 90f;
	/// <summary>
	/// Pixel distance a drag must exceed to count as a swipe; Start replaces 20 with Screen.width /
	/// 30 using integer division, e.g. 1080 pixels gives 36.
	/// </summary>
	private float minimumDrag = 20f;
	private float spee = 1f;
	/// <summary>
	/// Sideways target x that the player lerps toward, taken from tilt and nudged by 1.2 per swipe.
	/// </summary>
	private float xMove;
	private float maxXlimit = 25f;
	private float minXlimit = -25f;
	public float tiltX;
	public GUIText xMoveText;
	public int totalcoinsThere;
	private bool isRestarted;
	public static bool runningfirst;
	private bool activeInput;
	private Vector2 currentPos;
	public GameObject myplayer;
	public bool jumpToRun = true;
	private bool moveIt = true;
	private float jumpSpeed = 7f;
	private float fallSpeed = 12f;
	private bool InAir;
	/// <summary>
	/// While true, "Obstacle" triggers do not call Fall and "autoJump" triggers call Jump; set by
	/// restoreCartPos for 3.5 seconds and by powerKey pickups.
	/// </summary>
	public bool GameTesting;
	public bool inputJump;
	private float tempBoosterSpeed;
	/// <summary>
	/// While true, hitting the object named "Box005" does not call Fall.
	/// </summary>
	public static bool boosterEnabled;
	private Vector3 playerRestore;
	private Vector3 playerRestore2;
	private int restoreIndex;
	private bool playlooptrack;
	public GameObject coinPositionCatch;
	public static bool magnetEnabled;
	public float playerY;
	private float currentCoinsYPos;
	private float currentPlayerSpeed;

    private void Start()
    {
        mee = this;
        StopRun = false;
        // Three lane positions at x -11, 0 and 11, all keeping the player's starting y and z.
        positionArray = new Vector3[3]
        {
            new Vector3(-11f, myplayer.transform.position.y, myplayer.transform.position.z),
            new Vector3(0f, myplayer.transform.position.y, myplayer.transform.position.z),
            new Vector3(11f, myplayer.transform.position.y, myplayer.transform.position.z)
        };
        playerStraight = this;
        tapDistance = Screen.width / 20;
        minimumDrag = Screen.width / 30;
        waterPartcls = LoopTrackCs.looptrackCs.waterDrops;
        feltDown = false;
        testCoin = GameObject.FindGameObjectWithTag("Coin");
        if (!PlayerPrefs.HasKey(GameEnums.keysNumber))
        {
        }
        // Seeds the best distance and coin total with 0 the first time, so later comparisons and
        // additions start from a stored value.
        if (!PlayerPrefs.HasKey(GameEnums.bestDistanceNSR))
        {
            PlayerPrefs.SetInt(GameEnums.bestDistanceNSR, 0);
        }
        if (!PlayerPrefs.HasKey(GameEnums.totalCoinsNSR))
        {
            PlayerPrefs.SetInt(GameEnums.totalCoinsNSR, 0);
        }
        // GetInt yields 0 when keysNumber has never been stored.
        totalKeysNSR = PlayerPrefs.GetInt(GameEnums.keysNumber);
        print("keys available :  " + totalKeysNSR);
        runAndJumpSound.mee.runningSoundNew();
        gameConfigs.mee.runActions(LoadXML.INGAME_page, 1);
    }

    private void Update()
    {
        if (!StopRun)
        {
            // Tilt is scaled by 50, e.g. acceleration 0.3 gives a target of 15. Readings beyond
            // ±0.5 leave xMove unchanged unless swipes pushed it past a limit, e.g. 25.6 is pulled
            // back to 25. While tilt stays in range, swipe nudges are replaced by the tilt value
            // on the next frame.
            if (2f * maxXlimit * Input.acceleration.x <= maxXlimit && 2f * maxXlimit * Input.acceleration.x >= minXlimit)
            {
                xMove = 2f * maxXlimit * Input.acceleration.x;
            }
            else if (xMove > maxXlimit)
            {
                xMove = maxXlimit;
            }
            else if (xMove < minXlimit)
            {
                xMove = minXlimit;
            }
            dir.x = Input.acceleration.x;
            if (moveIt)
            {
                // A lerp factor of 3 * deltaTime closes about 5% of the gap per frame at 60 fps. A
                // player found outside ±25 is snapped onto the limit instead.
                if (myplayer.transform.position.x >= minXlimit && myplayer.transform.position.x <= maxXlimit)
                {
                    myplayer.transform.position = Vector3.Lerp(myplayer.transform.position, new Vector3(xMove, myplayer.transform.position.y, myplayer.transform.position.z), 3f * Time.deltaTime);
                }
                else if (myplayer.transform.position.x < minXlimit)
                {
                    myplayer.transform.position = new Vector3(minXlimit, myplayer.transform.position.y, myplayer.transform.position.z);
                }
                else if (myplayer.transform.position.x > maxXlimit)
                {
                    myplayer.transform.position = new Vector3(maxXlimit, myplayer.transform.position.y, myplayer.transform.position.z);
                }
            }
            // The press point is the origin every later drag offset is measured from.
            if (Input.GetMouseButtonDown(0))
            {
                canPlayerMove = true;
                currentPos = Input.mousePosition;
            }
            if (Input.GetMouseButton(0))
            {
                // XX and YY are the signed drag offsets; tempx and tempy hold their absolute
                // values for comparison.
                XX = Input.mousePosition.x - currentPos.x;
                YY = Input.mousePosition.y - currentPos.y;
                if (XX < 0f)
                {
                    tempx = -1f * XX;
                }
                else
                {
                    tempx = XX;
                }
                if (YY < 0f)
                {
                    tempy = -1f * YY;
                }
                else
                {
                    tempy = YY;
                }
                // Gestures are ignored whenever Time.timeScale is not exactly 1.
                if (canPlayerMove && Time.timeScale == 1f)
                {
                    // The dominant axis decides. With minimumDrag 36, a drag of (-40, 10) has
                    // tempx 40 > 10 and 40 > 36 with XX negative, so LeftTurn fires. Screen y
                    // grows upward, so dragging up jumps and dragging down rolls.
                    if (tempx > tempy)
                    {
                        if (tempx > minimumDrag)
                        {
                            if (XX < 0f)
                            {
                                LeftTurn();
                                canPlayerMove = false;
                            }
                            else
                            {
                                canPlayerMove = false;
                                RightTurn();
                            }
                        }
                    }
                    else if (tempy > minimumDrag)
                    {
                        if (YY < 0f)
                        {
                            Roll();
                            canPlayerMove = false;
                        }
                        else
                        {
                            Jump();
                            canPlayerMove = false;
                        }
                    }
                }
            }
            if (Input.GetMouseButtonUp(0))
            {
                canPlayerMove = true;
            }
            // Cleared before the raycast so a miss counts as airborne.
            isGround = false;
            RaycastHit hitInfo;
            // The ray starts at myplayer but points along this object's down direction and reaches
            // 4 units.
            if (Physics.Raycast(myplayer.transform.position, -base.transform.up, out hitInfo, 4f))
            {
                Debug.DrawRay(myplayer.transform.position, -base.transform.up, Color.red);
                isGround = (hitInfo.collider.tag == "Ground");
            }
            // Once not grounded and below y -4000, FallDown is started, water particles are placed
            // 2 units under the player, gravity is switched off and the body is lifted to y 40,
            // which keeps this block from running again on the next frame.
            if (!isGround && base.transform.position.y < -4000f)
            {
                StartCoroutine(FallDown());
                fallPos = myplayer.transform.position - new Vector3(0f, 2f, 0f);
                waterPartcls.transform.position = fallPos;
                waterPartcls.emit = true;
                feltDown = true;
                base.transform.rigidbody.useGravity = false;
                base.transform.position = new Vector3(base.transform.position.x, 40f, base.transform.position.z);
            }
            // Velocity is rebuilt each frame: x zeroed, y kept from physics, z forced to
            // PlayerVelocity, so sideways movement comes only from the transform lerp above.
            base.rigidbody.velocity = new Vector3(0f, base.rigidbody.velocity.y, PlayerVelocity);
        }
    }
    /// <summary>
    /// After 0.1 seconds plays the fall clip, stops the water particles and calls Fall.
    /// </summary>
    private IEnumerator FallDown()
    {
        yield return new WaitForSeconds(0.1f);
        base.audio.clip = fallClip;
        base.audio.Play();
        waterPartcls.emit = false;
        Fall();
    }
    /// <summary>
    /// The limit is checked before adding, so xMove can reach 26.2, e.g. 25 minus a little plus
    /// 1.2; Update clamps it back to 25.
    /// </summary>
    private void RightTurn()
    {
        if (isGround)
        {
        }
        if (xMove < maxXlimit)
        {
            print("right..................");
            xMove += 1.2f;
        }
    }
    private void LeftTurn()
    {
        if (isGround)
        {
        }
        if (xMove > minXlimit)
        {
            xMove -= 1.2f;
            print("left..................");
        }
    }
    /// <summary>
    /// A single AddForce call gives the upward push; comeDown clears the animator flags 0.9 seconds
    /// later.
    /// </summary>
    private void Jump()
    {
        print("jumping...............");
        if (isGround && jumpToRun && !StopRun)
        {
            runAndJumpSound.mee.jumpSoundNew();
            base.rigidbody.AddForce(Vector3.up * 90000f);
            if (!StopRun)
            {
                print("this is jumping Horse.......");
                anim.SetBool("Jump", true);
            }
            StartCoroutine(comeDown(0.9f));
            print("jordan jump..............");
        }
    }
    /// <summary>
    /// Needs no ground check. While the Roll flag is set, "SlideObstacle" triggers are survived;
    /// SlideDown clears it after 0.9 seconds.
    /// </summary>
    private void Roll()
    {
        anim.SetBool("Roll", true);
        StartCoroutine(SlideDown(0.9f));
    }
    /// <summary>
    /// The StopRun guard handles a death only once per run. The rigidbody turns kinematic so
    /// physics stops moving it, iTween slides it 20 units back along z over 0.5 seconds, and the
    /// fail popup plus the sound shutdown follow.
    /// </summary>
    public void Fall()
    {
        if (StopRun)
        {
            return;
        }
        SmoothFollowCs.mee.PlayAreaCheck();
        LoopTrackCs.mee.tryAgainSoun();
        SmoothFollowCs.mee.horseDead = true;
        StopRun = true;
        base.rigidbody.isKinematic = true;
        iTween.MoveTo(base.gameObject, iTween.Hash("x", base.transform.position.x, "y", base.transform.position.y, "z", base.transform.position.z - 20f, "time", 0.5, "delay", 0, "easetype", "easeOutQuint"));
        print("this is level fail popup...............");
        Invoke("levelFailPopup", 0f);
        runAndJumpSound.mee.cancleInvokeRunning();
        runAndJumpSound.mee.nullAudioJump();
    }
    /// <summary>
    /// Runs the level-fail page actions; scheduled 0.7 seconds after the results are shown.
    /// </summary>
    private void Ad_LeveFail_RunAction()
    {
        gameConfigs.mee.runActions(LoadXML.LEVELFAIL_page, 1);
        print("Calling Level Fail Run Action");
    }
    /// <summary>
    /// Resumes after a save-me. It restores Run as the only animator flag, moves the body to y 15
    /// and 240 units back on z, zeroes velocity, and cancels the pending notClickedSaveMe so the
    /// try-again screen does not appear.
    /// </summary>
    public void restoreCartPos()
    {
        SmoothFollowCs.mee.horseDead = false;
        base.rigidbody.isKinematic = false;
        anim.SetBool("Run", true);
        anim.SetBool("Jump", false);
        anim.SetBool("LeftTurn", false);
        anim.SetBool("RightTurn", false);
        anim.SetBool("Roll", false);
        anim.SetBool("Dead", false);
        base.transform.position = new Vector3(base.transform.position.x, 15f, base.transform.position.z - 240f);
        StopRun = false;
        base.rigidbody.velocity = Vector3.zero;
        CancelInvoke("notClickedSaveMe");
        GameTesting = true;
        Invoke("stopGameTesting", 3.5f);
    }
    public void stopGameTesting()
    {
        GameTesting = false;
    }
    /// <summary>
    /// With keys, a 3-second countdown shows the save-me screen with the key count, and
    /// notClickedSaveMe fires after 3 seconds unless restoreCartPos cancels it. Without keys, the
    /// try-again screen appears and results are recorded at once.
    /// </summary>
    private void levelFailPopup()
    {
        if (totalKeysNSR > 0)
        {
            Timer.countDownSeconds = 3;
            Timer.guiTime = 0f;
            Timer.restSeconds = 0f;
            LoopTrackCs.mee.TryAgainGUI.gameObject.transform.position = new Vector3(0f, 0f, 50f);
            LoopTrackCs.mee.saveMeGUI.SetActive(true);
            LoopTrackCs.mee.pauseButton.gameObject.SetActive(false);
            LoopTrackCs.mee.TryAgainGUI.gameObject.SetActive(false);
            LoopTrackCs.mee.totalKeysAva.text = totalKeysNSR.ToString();
            Invoke("notClickedSaveMe", 3f);
            print(" Keys ");

        }
        else
        {
            Timer.countDownSeconds = 3;
            Timer.guiTime = 0f;
            Timer.restSeconds = 0f;
            LoopTrackCs.mee.TryAgainGUI.gameObject.transform.position = new Vector3(0f, 0f, 50f);
            LoopTrackCs.mee.TryAgainGUI.SetActive(true);
            LoopTrackCs.mee.pauseButton.gameObject.SetActive(false);
            LoopTrackCs.mee.saveMeGUI.gameObject.SetActive(false);
            // The best distance is replaced only when this run's distance is strictly greater.
            if (PlayerPrefs.GetInt(GameEnums.bestDistanceNSR) < SmoothFollowCs.mee.distanceTraveled)
            {
                PlayerPrefs.SetInt(GameEnums.bestDistanceNSR, SmoothFollowCs.mee.distanceTraveled);
            }
            totalcoinsThere = PlayerPrefs.GetInt(GameEnums.totalCoinsNSR);
            // Adds this run's coins to the stored total, e.g. 120 stored plus 15 gives 135. The
            // coins label then shows that accumulated total.
            PlayerPrefs.SetInt(GameEnums.totalCoinsNSR, totalcoinsThere + Gui_PlayArea.mee.Coins);
            LoopTrackCs.mee.distanceTravelled.text = SmoothFollowCs.mee.distanceTraveled.ToString();
            LoopTrackCs.mee.bestDistance.text = PlayerPrefs.GetInt(GameEnums.bestDistanceNSR).ToString();
            LoopTrackCs.mee.coinsCollected.text = PlayerPrefs.GetInt(GameEnums.totalCoinsNSR).ToString();
            print(" No Keys ");
            Invoke("Ad_LeveFail_RunAction", 0.7f);
        }
    }
    /// <summary>
    /// Runs when the save-me window expires. It records the same results as the no-key branch and
    /// also schedules ScorePushing after 0.1 seconds.
    /// </summary>
    private void notClickedSaveMe()
    {
        Timer.countDownSeconds = 3;
        Timer.guiTime = 0f;
        Timer.restSeconds = 0f;
        LoopTrackCs.mee.TryAgainGUI.SetActive(true);
        LoopTrackCs.mee.pauseButton.gameObject.SetActive(false);
        LoopTrackCs.mee.saveMeGUI.gameObject.SetActive(false);
        if (PlayerPrefs.GetInt(GameEnums.bestDistanceNSR) < SmoothFollowCs.mee.distanceTraveled)
        {
            PlayerPrefs.SetInt(GameEnums.bestDistanceNSR, SmoothFollowCs.mee.distanceTraveled);
        }
        totalcoinsThere = PlayerPrefs.GetInt(GameEnums.totalCoinsNSR);
        PlayerPrefs.SetInt(GameEnums.totalCoinsNSR, totalcoinsThere + Gui_PlayArea.mee.Coins);
        LoopTrackCs.mee.distanceTravelled.text = SmoothFollowCs.mee.distanceTraveled.ToString();
        LoopTrackCs.mee.bestDistance.text = PlayerPrefs.GetInt(GameEnums.bestDistanceNSR).ToString();
        LoopTrackCs.mee.coinsCollected.text = PlayerPrefs.GetInt(GameEnums.totalCoinsNSR).ToString();
        Invoke("ScorePushing", 0.1f);
        Invoke("Ad_LeveFail_RunAction", 0.7f);
    }
    private void ScorePushing()
    {
        // Submits the accumulated coin total, not the distance, to the GSConfig.LB_1 leaderboard.
        PlayGameServices.submitScore(GSConfig.LB_1, PlayerPrefs.GetInt(GameEnums.totalCoinsNSR));
        print("Score Pushing is Called");
    }
    private IEnumerator delayforTryAgain()
    {
        // Shows the try-again screen after a 2-second wait.
        yield return new WaitForSeconds(2f);
        LoopTrackCs.mee.TryAgainGUI.SetActive(true);
    }
    /// <summary>
    /// Toggles myplayer's visibility nTimes and always ends with it active; an nTimes of 0 or less
    /// only reactivates it.
    /// </summary>
    private IEnumerator Blink(int nTimes, float timeOn, float timeOff)
    {
        while (nTimes > 0)
        {
            myplayer.SetActive(true);
            yield return new WaitForSeconds(timeOn);
            myplayer.SetActive(false);
            yield return new WaitForSeconds(timeOff);
            nTimes--;
        }
        myplayer.SetActive(true);
    }
    private IEnumerator SlideDown(float time)
    {
        yield return new WaitForSeconds(time);
        anim.SetBool("Roll", false);
        if (!StopRun)
        {
        }
    }
    /// <summary>
    /// Clears the action flags only if the run is still going, so a death during the jump leaves
    /// the animator flags as they are.
    /// </summary>
    private IEnumerator comeDown(float delay)
    {
        yield return new WaitForSeconds(delay);
        if (!StopRun)
        {
            anim.SetBool("Jump", false);
            anim.SetBool("LeftTurn", false);
            anim.SetBool("RightTurn", false);
            anim.SetBool("Roll", false);
            anim.SetBool("Dead", false);
        }
    }
    /// <summary>
    /// Clears playlooptrack after 0.2 seconds; while it is true, coin pickups play no sound.
    /// </summary>
    private IEnumerator stoploopsound()
    {
        yield return new WaitForSeconds(0.2f);
        playlooptrack = false;
    }
    /// <summary>
    /// Each tag is tested in its own if, so every matching branch runs; the StopRun guard in Fall
    /// keeps repeated fatal hits from doubling the failure.
    /// </summary>
    private void OnTriggerEnter(Collider cold)
    {
        if (cold.tag == "Coin")
        {
            print("kkkkkkkkkkkkkkkkkk");
            // Deactivating the coin stops it from being counted again.
            cold.gameObject.SetActive(false);
            if (!playlooptrack)
            {
                base.audio.PlayOneShot(coinClip);
            }
            Gui_PlayArea.gui.Coins++;
        }
        // "Obstacle" is harmless during GameTesting, while "ObstacleNew" below is always fatal.
        if (cold.tag == "Obstacle" && !GameTesting)
        {
            Fall();
            print("jordan level fail..................");
        }
        if (cold.tag == "ObstacleNew")
        {
            Fall();
            print("jordan level fail..................");
        }
        // The activeInHierarchy check plus deactivation stops double counting. The count is
        // written to PlayerPrefs and read back, e.g. 2 becomes 3.
        if (cold.tag == "lifeKey" && cold.gameObject.activeInHierarchy)
        {
            base.audio.PlayOneShot(powerClip1);
            cold.gameObject.SetActive(false);
            PlayerPrefs.SetInt(GameEnums.keysNumber, totalKeysNSR + 1);
            totalKeysNSR = PlayerPrefs.GetInt(GameEnums.keysNumber);
            print("keys available are............." + totalKeysNSR);
        }
        if (cold.tag == "powerKey" && cold.gameObject.activeInHierarchy)
        {
            base.audio.PlayOneShot(powerClip1);
            // Cancels a pending stopGameTesting so a timer left by restoreCartPos cannot end this
            // power-up's GameTesting early.
            CancelInvoke("stopGameTesting");
            cold.gameObject.SetActive(false);
            print("this is poewr key.............");
            SmoothFollowCs.mee.powerModeOn();
            GameTesting = true;
        }
        // Only fires during GameTesting, and Jump still requires the player to be grounded.
        if (cold.tag == "autoJump" && GameTesting)
        {
            Jump();
        }
        if (cold.tag == "skyDesert")
        {
            print("desert theme....................1");
            RenderSettings.skybox = LoopTrackCs.mee.skyDesert;
            LoopTrackCs.mee.rainTrue();
            RenderSettings.fog = false;
            SmoothFollowCs.mee.onlyTopView = false;
            SmoothFollowCs.mee.changeCamPosition = 2;
            // Turns the camera to yaw 270 over 1.2 seconds; "skyDesertStop" turns it back to pitch
            // 20 and yaw 330.95.
            iTween.RotateTo(SmoothFollowCs.mee.cam.gameObject, iTween.Hash("x", 0, "y", 270, "z", 0, "time", 1.2f, "delay", 0.01, "easetype", "easeInOutQuint"));
        }
        if (cold.tag == "skyDesertStop")
        {
            print("desert theme....................2");
            LoopTrackCs.mee.rainFalse();
            RenderSettings.fog = true;
            RenderSettings.skybox = LoopTrackCs.mee.skyBox1;
            SmoothFollowCs.mee.onlyTopView = false;
            SmoothFollowCs.mee.changeCamPosition = 1;
            iTween.RotateTo(SmoothFollowCs.mee.cam.gameObject, iTween.Hash("x", 20, "y", 330.95, "z", 0, "time", 1.2f, "delay", 0.01, "easetype", "easeInOutCirc"));
        }
        if (cold.tag == "snowFallTrigger")
        {
            print("snow can fall now");
            LoopTrackCs.mee.snowTrue();
            RenderSettings.skybox = LoopTrackCs.mee.skyIce;
        }
        if (cold.tag == "snowStopTrigger")
        {
            print("snow can stop now");
            LoopTrackCs.mee.snowFalse();
            RenderSettings.skybox = LoopTrackCs.mee.skyBox1;
        }
        if (cold.tag == "Magnet")
        {
            base.audio.PlayOneShot(magnetClip);
            magnetEnabled = true;
            // The coroutine is stopped and restarted by name, so a second magnet restarts the full
            // 15 seconds instead of ending when the first timer runs out.
            StopCoroutine("magnetDelay");
            StartCoroutine("magnetDelay");
        }
        // Matched by object name rather than tag.
        if (cold.gameObject.name == "camNormalTrigger")
        {
            StartCoroutine(getCameraDown());
        }
        if (cold.tag == "Key")
        {
            // Increments the GameEnums.Keys entry, which is separate from the keysNumber entry
            // behind totalKeysNSR.
            PlayerPrefs.SetInt(GameEnums.Keys, PlayerPrefs.GetInt(GameEnums.Keys) + 1);
        }
        // Fatal unless the Roll animator flag is set at the moment of contact.
        if (cold.tag == "SlideObstacle" && !anim.GetBool("Roll"))
        {
            Fall();
        }
        if (cold.tag == "startPoint")
        {
            // Records both transforms and the lane index as a restore point.
            playerRestore = base.transform.position;
            playerRestore2 = myplayer.transform.position;
            restoreIndex = currentIndex;
            print(playerRestore2 + "player Start SavePoint");
        }
    }

    /// <summary>
    /// Ends the magnet after 15 seconds and moves its icon to the origin.
    /// </summary>
    private IEnumerator magnetDelay()
    {
        yield return new WaitForSeconds(15);
        magnetEnabled = false;
        SmoothFollowCs.mee.magnetIcon.transform.position = Vector3.zero;
    }

    private void OnCollisionEnter(Collision cols)
    {
        // Matched by object name; plays the fall clip before calling Fall.
        if (cols.gameObject.name == "Box005" && !boosterEnabled)
        {
            base.audio.clip = fallClip;
            base.audio.Play();
            Fall();
        }
    }
    private IEnumerator getCameraDown()
    {
        yield return new WaitForSeconds(1.5f);
        SmoothFollowCs.mee.runOnGround = true;
    }
    /// <summary>
    /// After 10 seconds, restores gravity and clears the Fly flag. PlayerVelocity ends at
    /// currentPlayerSpeed because the second assignment wins. The camera angle changes one second
    /// later.
    /// </summary>
    private IEnumerator removeBooster()
    {
        yield return new WaitForSeconds(10);
        PlayerVelocity = tempBoosterSpeed;
        boosterEnabled = false;
        base.rigidbody.useGravity = true;
        anim.SetBool("Fly", false);
        PlayerVelocity = currentPlayerSpeed;
        StartCoroutine(changeCamAngle("cam1"));
    }
    /// <summary>
    /// "cam1" turns on the ground view and "cam2" turns it off; any other string changes nothing.
    /// </summary>
    private IEnumerator changeCamAngle(string str)
    {
        yield return new WaitForSeconds(1);
        if (str == "cam1")
        {
            SmoothFollowCs.mee.runOnGround = true;
        }
        else if (str == "cam2")
        {
            SmoothFollowCs.mee.runOnGround = false;
        }
    }
}
