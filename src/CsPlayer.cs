/*
 * Flies the player's plane: each frame it moves along local X at forwardSpeed and bobs the model
 * holder, and while controls are on it rolls toward the side of the screen being touched. Start
 * reads the chosen plane from stats slot 0, enables that model, takes its speeds and begins a
 * short slowdown. Trigger and collision callbacks either report to CsGameManager for boundaries,
 * lives and game over, or start coroutines that change forwardSpeed, controlsOff and planeStalling
 * for a set time. Holding one side long enough counts a loop, which feeds AchievementManager and
 * stats slot 3.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CsPlayer : MonoBehaviour
{

	public Transform player;
	public Rigidbody playerRigibody;
	public Transform planeModel;
	public GameObject mainPlaneHolder;

	public Quaternion targetRotation;
	public Quaternion currentRotation;
	/// <summary>
	/// PlaneChoice replaces this value. The coroutines scale it by factors and undo them later, so
	/// overlapping effects multiply: two halvings run at a quarter speed until both end.
	/// </summary>
	public float forwardSpeed = 10.0f;
	public float downwardSpeed = -5.0f;
	public float rotationSpeed = 45.0f;
	public float resetRotationSpeed = 100.0f;
	[Header("Speed")]
	[Space(10)]
	public float[] planeSpeed;
	public float[] planeRotationSpeed;
	public float preStartSpeed;
	public float boost;

	/// <summary>
	/// Starts true. Within this class only the ends of AltitudeStall and BlackCloudStall set it
	/// false.
	/// </summary>
	public bool controlsOff = true;

	public float pingRotation = 0f; 
	public int pongRotation = 0;
	[Space(10)]
	[Header("Ping Pong Effect")]
	public float pingPongSpeed = 120f; 

	public bool flyingUp = false;
	public bool planeRotating = false;

	public bool engineWarmUp = true;

	public int finalScore = 0;

	public bool levelComplete;

	public bool deathByAir = false;
	public bool airCollision;
	public bool exploded = false;
	public bool planeStalling = false;
	public ParticleSystem explosionParticle;
	/// <summary>
	/// Keeps Death from replaying the explosion and crash sound if Death starts again.
	/// </summary>
	public bool explosionPlayedOnce;
	public GameObject explosion;
	public GameObject boostParticle;
	public GameObject iceCloudParticle;
	public GameObject blackSmoke;


	public CsGameManager gameManager;
	public CsCamera mainCamera;

	public int planeChoice;
	public GameObject[] plane;
	public EnergyBar stallBar;

	[Header("Audio")]
	public AudioClip crashSound;
	public AudioClip crashSound2;
	public AudioClip boostSound;
	public AudioClip stallSound;
	public AudioClip collisionHitSound;

	[Header("Loop achievement")]
	public float loopHoldTime = 4f;
	public float loopLeftTimer = 0f;
	public float loopRightTimer = 0f;
	public int loop;
	public bool leftLoop;
	public bool rightLoop;
	public AchievementManager achievementManager;


	// Use this for initialization
	void Start () {

		// A value of 0 or less falls back to plane 1. Values above 24 match no branch in
		// PlaneChoice, leaving the default speeds and no model enabled.
		planeChoice = CsSaveManager.Instance.LoopdaLoopStats [0];
		loop = PlayerPrefs.GetInt ("loop");
		gameManager = GameObject.FindWithTag ("Game Manager").GetComponent<CsGameManager> ();
		achievementManager = GameObject.FindWithTag ("AchievementManager").GetComponent<AchievementManager> ();

		if (planeChoice <= 0) {
			planeChoice = 1;
		}

		PlaneChoice ();

		// Runs after PlaneChoice, so the halving applies to the chosen plane's speed rather than
		// the default.
		StartCoroutine ("GameStartStall");

	



	}

	// Update is called once per frame
	void Update ()
	{

		if(exploded == false)
		{
			// Motion is along local X, so the Z roll applied by the touch code turns the direction
			// of flight.
			transform.Translate(forwardSpeed * Time.deltaTime, 0, 0);
		}

		if(levelComplete == false && planeStalling == false)
		{
			// Bobs pitch between -20 and 0 degrees using PingPong over a range of 20 at a rate of
			// 10 per second. For example, at Time.time 1 PingPong gives 10, so the pitch is -10.
			// This step is skipped while stalling or after a win.
			mainPlaneHolder.transform.localEulerAngles = new Vector3 (-20 + Mathf.PingPong (Time.time * 10,20) , mainPlaneHolder.transform.localEulerAngles.y ,mainPlaneHolder.transform.localEulerAngles.z);
		}

		// After a win gravity is off, the model spins about X and resetPlane levels the roll a
		// step each frame.
		if(levelComplete == true)
		{
			flyingUp = false;
			playerRigibody.useGravity = false;
			planeModel.Rotate (-200f * Time.deltaTime,0,0);

			resetPlane ();

		}

		if(deathByAir == true)
		{
			planeModel.Rotate (-200f * Time.deltaTime,0,0);
		}

		if(planeStalling == true)
		{
			planeModel.Rotate (-200f * Time.deltaTime,0,0);
		}


		if(exploded == false && controlsOff == false && levelComplete == false)

		{
			
			// Only the first touch is read. A touch exactly on the midline matches neither branch,
			// so both flags keep their last values.
			if (Input.touchCount > 0) {

				Touch touch = Input.GetTouch (0);

				// Screen.width / 2 is integer division; a width of 1081 gives a midline of 540.
				if (touch.position.x < Screen.width / 2) {
					transform.Rotate (0, 0, rotationSpeed * Time.deltaTime);
					loopLeftTimer += Time.deltaTime;
					leftLoop = true;
					rightLoop = false;

					if(loopLeftTimer > loopHoldTime)
					{
						loop += 1;
						LoopDaLoopAchievements ();
						loopLeftTimer = 0;
					}
				}

				if (touch.position.x > Screen.width / 2) {
					transform.Rotate (0, 0, -rotationSpeed * Time.deltaTime);
					loopRightTimer += Time.deltaTime;
					leftLoop = false;
					rightLoop = true;

					if(loopRightTimer > loopHoldTime)
					{
						loop += 1;
						LoopDaLoopAchievements ();
						loopRightTimer = 0;
					}
				}
				// Switching sides zeroes the other side's timer. With no touch this whole block is
				// skipped, so both timers keep their values.
				if (leftLoop == false) {
					loopLeftTimer = 0;
				}

				if (rightLoop == false) {
					loopRightTimer = 0;
				}
			}
		}
	}


	/// <summary>
	/// Eases the Z roll toward level at resetRotationSpeed degrees per second by the shorter way:
	/// above 180 it rises toward 360, otherwise it falls toward 0. For example, 350 with speed 100
	/// and a 0.02 s frame becomes 352. Angles within 0.001 of 0 or 360 count as level and are left
	/// alone.
	/// </summary>
	private void resetPlane()
	{
		float ep = 0.001f;
		float currtZ = transform.localEulerAngles.z;

		if(currtZ < 360.0f-ep && currtZ > ep)
		{
			float amount = Time.deltaTime * resetRotationSpeed;
			int dir = currtZ > 180 ? 1 : -1;
			float newZ = Mathf.Clamp (currtZ + dir * amount ,0f,360.0f);
			Vector3 euler = transform.localEulerAngles;
			euler.z = newZ;
			transform.localEulerAngles = euler;
		}
	}

	void OnCollisionEnter (Collision hitInfo)
	{

		if(levelComplete == false && hitInfo.gameObject.tag == "Obstacle")
		{
			// DeathByAir takes its own life after its delay, so airCollision stops a later ground
			// hit from taking a second one.
			if (airCollision == false) {
				gameManager.lives -= 1;
				gameManager.SaveLives ();
			}
			StartCoroutine ("Death");
		}
	}

	void OnTriggerEnter (Collider hitInfo)
	{
		if(hitInfo.gameObject.tag == "OutOfBound")
		{
			gameManager.OutOfBound();
		}

		// Each entry starts a fresh AltitudeStall, even if an earlier one is still running.
		if(hitInfo.gameObject.tag == "StallBoundary")
		{
			StartCoroutine ("AltitudeStall");
		}

		if(hitInfo.gameObject.tag == "BlackCloud")
		{
			StartCoroutine ("BlackCloudStall");
		}

		if (hitInfo.gameObject.tag == "DeathBoundaries") {
			gameManager.OutOfBoundDeath ();
		}

		if(levelComplete == false && hitInfo.gameObject.tag == "AirObstacle")
		{
			print ("hit");
			// OnCollisionEnter reads this flag to skip its life deduction.
			airCollision = true;
			StartCoroutine ("DeathByAir");
		}
			
	}

	void OnTriggerExit(Collider hitInfo)
	{
		// Pairs with the OutOfBound entry in OnTriggerEnter to tell the game manager the plane is
		// back inside.
		if (hitInfo.gameObject.tag == "OutOfBound") {
			gameManager.InBoundaries ();
		}

		if (hitInfo.gameObject.tag == "StallBoundary") {
					}
	}


	public void GameOver()
	{
	
	}

	/// <summary>
	/// levelComplete stops the bob and the steering, makes Update spin the model and level the
	/// roll, and makes obstacle hits be ignored.
	/// </summary>
	public void Win()
	{
		levelComplete = true;
		Debug.Log ("WIN");
	}

	/// <summary>
	/// Each value from 1 to 24 enables plane[n] and copies index n from the two speed arrays.
	/// Models that are not chosen keep their scene state.
	/// </summary>
	public void PlaneChoice()
	{
		if(planeChoice == 1)
		{
			plane[1].SetActive(true);
			forwardSpeed = planeSpeed[1];
			rotationSpeed = planeRotationSpeed[1];
		}

		if(planeChoice == 2)
		{
			plane[2].SetActive(true);
			forwardSpeed = planeSpeed[2];
			rotationSpeed = planeRotationSpeed[2];
		}

		if(planeChoice == 3)
		{
			plane[3].SetActive(true);
			forwardSpeed = planeSpeed[3];
			rotationSpeed = planeRotationSpeed[3];
		}
		if(planeChoice == 4)
		{
			plane[4].SetActive(true);
			forwardSpeed = planeSpeed[4];
			rotationSpeed = planeRotationSpeed[4];
		}

		if(planeChoice == 5)
		{
			plane[5].SetActive(true);
			forwardSpeed = planeSpeed[5];
			rotationSpeed = planeRotationSpeed[5];
		}
		if(planeChoice == 6)
		{
			plane[6].SetActive(true);
			forwardSpeed = planeSpeed[6];
			rotationSpeed = planeRotationSpeed[6];
		}

		if(planeChoice == 7)
		{
			plane[7].SetActive(true);
			forwardSpeed = planeSpeed[7];
			rotationSpeed = planeRotationSpeed[7];
		}
		if(planeChoice == 8)
		{
			plane[8].SetActive(true);
			forwardSpeed = planeSpeed[8];
			rotationSpeed = planeRotationSpeed[8];
		}

		if(planeChoice == 9)
		{
			plane[9].SetActive(true);
			forwardSpeed = planeSpeed[9];
			rotationSpeed = planeRotationSpeed[9];
		}
		if(planeChoice == 10)
		{
			plane[10].SetActive(true);
			forwardSpeed = planeSpeed[10];
			rotationSpeed = planeRotationSpeed[10];
		}

		if(planeChoice == 11)
		{
			plane[11].SetActive(true);
			forwardSpeed = planeSpeed[11];
			rotationSpeed = planeRotationSpeed[11];
		}

		if(planeChoice == 12)
		{
			plane[12].SetActive(true);
			forwardSpeed = planeSpeed[12];
			rotationSpeed = planeRotationSpeed[12];
		}

		if(planeChoice == 13)
		{
			plane[13].SetActive(true);
			forwardSpeed = planeSpeed[13];
			rotationSpeed = planeRotationSpeed[13];
		}
		if(planeChoice == 14)
		{
			plane[14].SetActive(true);
			forwardSpeed = planeSpeed[14];
			rotationSpeed = planeRotationSpeed[14];
		}

		if(planeChoice == 15)
		{
			plane[15].SetActive(true);
			forwardSpeed = planeSpeed[15];
			rotationSpeed = planeRotationSpeed[15];
		}
		if(planeChoice == 16)
		{
			plane[16].SetActive(true);
			forwardSpeed = planeSpeed[16];
			rotationSpeed = planeRotationSpeed[16];
		}

		if(planeChoice == 17)
		{
			plane[17].SetActive(true);
			forwardSpeed = planeSpeed[17];
			rotationSpeed = planeRotationSpeed[17];
		}
		if(planeChoice == 18)
		{
			plane[18].SetActive(true);
			forwardSpeed = planeSpeed[18];
			rotationSpeed = planeRotationSpeed[18];
		}

		if(planeChoice == 19)
		{
			plane[19].SetActive(true);
			forwardSpeed = planeSpeed[19];
			rotationSpeed = planeRotationSpeed[19];
		}
		if(planeChoice == 20)
		{
			plane[20].SetActive(true);
			forwardSpeed = planeSpeed[20];
			rotationSpeed = planeRotationSpeed[20];
		}

		if(planeChoice == 21)
		{
			plane[21].SetActive(true);
			forwardSpeed = planeSpeed[21];
			rotationSpeed = planeRotationSpeed[21];
		}
		if(planeChoice == 22)
		{
			plane[22].SetActive(true);
			forwardSpeed = planeSpeed[22];
			rotationSpeed = planeRotationSpeed[22];
		}

		if(planeChoice == 23)
		{
			plane[23].SetActive(true);
			forwardSpeed = planeSpeed[23];
			rotationSpeed = planeRotationSpeed[23];
		}
		if(planeChoice == 24)
		{
			plane[24].SetActive(true);
			forwardSpeed = planeSpeed[24];
			rotationSpeed = planeRotationSpeed[24];
		}


	}

	/// <summary>
	/// Setting exploded stops forward motion and steering, and the kinematic body stops physics
	/// moving the plane. The camera script is disabled and the model hidden, then GameOver follows
	/// after 2 seconds.
	/// </summary>
	IEnumerator Death()
	{
		gameManager.death = true;
	
		exploded = true;
		playerRigibody.isKinematic = true;
		if (explosionPlayedOnce == false) {
			explosion.SetActive (true);

			CsAudioManager.instance.RandomiseSfx(crashSound, crashSound2);
		}
		explosionPlayedOnce = true;
		mainCamera.enabled = false;
		mainPlaneHolder.SetActive (false);
		yield return new WaitForSeconds (2);
		gameManager.GameOver ();
	}

	/// <summary>
	/// Unlike Death, the plane keeps flying. Controls go off, planeStalling makes Update spin the
	/// model, speed drops to two thirds and the roll is set to -70. After 3 seconds a life is taken
	/// and GameOver runs.
	/// </summary>
	IEnumerator DeathByAir()
	{
		gameManager.death = true;

			CsAudioManager.instance.RandomiseSfx (collisionHitSound);

		blackSmoke.SetActive (true);
		controlsOff = true;
		planeStalling = true;
		forwardSpeed = forwardSpeed / 1.5f;
		transform.rotation = Quaternion.Euler (new Vector3 (0, 0, -70));
		yield return new WaitForSeconds (3);
		gameManager.lives -= 1;
		gameManager.SaveLives ();
		gameManager.GameOver ();
	}



	/// <summary>
	/// Divides by 2 rather than restoring a saved value, so slowdowns running at the same time
	/// still end at the right speed.
	/// </summary>
	IEnumerator Boost()
	{
		forwardSpeed = forwardSpeed * 2;
		boostParticle.SetActive (true);
		yield return new WaitForSeconds (1);
		forwardSpeed = forwardSpeed / 2;
		boostParticle.SetActive (false);
	}

	/// <summary>
	/// Only shows the boost particles for one second after a 0.2 s delay; speed is unchanged.
	/// </summary>
	IEnumerator CloudDestroyed()
	{

		yield return new WaitForSeconds (0.2f);
		boostParticle.SetActive (true);
		yield return new WaitForSeconds (1);
		boostParticle.SetActive (false);
	}

	/// <summary>
	/// Halves speed for about 1.2 seconds and shows the ice particles during the last second.
	/// </summary>
	IEnumerator CloudIceDestroyed()
	{
		forwardSpeed = forwardSpeed / 2;
		yield return new WaitForSeconds (0.2f);
		iceCloudParticle.SetActive (true);
		yield return new WaitForSeconds (1);
		forwardSpeed = forwardSpeed * 2;
		iceCloudParticle.SetActive (false);
	}

	/// <summary>
	/// Started from Start. With a planeSpeed of 80 the plane flies at 40 for 2 seconds, then at 80.
	/// </summary>
	IEnumerator GameStartStall()
	{
		forwardSpeed = forwardSpeed / 2;

		yield return new WaitForSeconds (2f);
		forwardSpeed = forwardSpeed * 2;
	}

	IEnumerator Stall()
	{
		forwardSpeed = forwardSpeed / 2;

		yield return new WaitForSeconds (1);
		forwardSpeed = forwardSpeed * 2;
	}

	/// <summary>
	/// Removes control for 3 seconds, cuts speed to two thirds and tips the roll to -70 while
	/// Update spins the model. It then restores speed by the same factor, zeroes the model's local
	/// rotation and gives control back.
	/// </summary>
	IEnumerator AltitudeStall()
	{
			CsAudioManager.instance.RandomisePlayerAudio (stallSound);
		
		controlsOff = true;
		planeStalling = true;
		forwardSpeed = forwardSpeed / 1.5f;
		transform.rotation = Quaternion.Euler (new Vector3 (0, 0, -70));
		
		yield return new WaitForSeconds (3);
		planeStalling = false;
		forwardSpeed = forwardSpeed * 1.5f;
		planeModel.localEulerAngles = new Vector3 (0, 0, 0);
		controlsOff = false;
	}

	/// <summary>
	/// Same sequence as AltitudeStall, but after a 0.2 s delay, lasting 2 seconds and with no stall
	/// sound.
	/// </summary>
	IEnumerator BlackCloudStall()
	{
		yield return new WaitForSeconds (0.2f);

		controlsOff = true;
		planeStalling = true;
		forwardSpeed = forwardSpeed / 1.5f;
		transform.rotation = Quaternion.Euler (new Vector3 (0, 0, -70));

		yield return new WaitForSeconds (2);
		planeStalling = false;
		forwardSpeed = forwardSpeed * 1.5f;
		planeModel.localEulerAngles = new Vector3 (0, 0, 0);
		controlsOff = false;
	}


	public void StallButton()
	{
		stallBar.ValueF += 1;
	}

	/// <summary>
	/// True when any collider lies within 30 units straight down in world space; the ray is drawn
	/// in the Scene view.
	/// </summary>
	public bool IsGrounded()
	{
		RaycastHit raycastOut;		
		if(Physics.Raycast(transform.position, -Vector3.up, out raycastOut, 30))
		{
			Debug.DrawLine(transform.position, raycastOut.point);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Passes all three loop achievement names on every counted loop without passing any count,
	/// then adds one to stats slot 3.
	/// </summary>
	public void LoopDaLoopAchievements()
	{
		achievementManager.EarnAchievement ("Loop Da Loop 10 Times");
		achievementManager.EarnAchievement ("Loop Da Loop 50 Times");
		achievementManager.EarnAchievement ("Loop Da Loop 100 Times");

		CsSaveManager.Instance.LoopdaLoopStats [3] += 1;
	}
}
