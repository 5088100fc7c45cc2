/*
 * Runs one race level: it drives the HUD, the start sequence, the pause menu and the level result.
 * Awake tints the player's car body from saved jeep choices. Start sets up mission-specific
 * objects, resets the shared static flags, and begins a traffic-light chain of Invoke calls that
 * ends in StartRace, which enables player and AI control. Each frame, Update runs the mission 2
 * countdown, the Escape pause toggle, race placing against two AI cars, nitro boost input and the
 * speedometer. At the finish, levelDialogue checks the mission goal once and calls CashEffect or
 * LevelFail; both award cash by place, save it to PlayerPrefs and show the stats panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SimpleGUI : MonoBehaviour
{
	public Text JeepSpeed;
	public int JeepSpeed1;
	public GameObject timer1;
	public GameObject OpponentJeep;
	public Text totalplayersValue;
	public GameObject Flag1;
	public GameObject Flag2;
	public GameObject Flag3;
	public GameObject Flag4;
	public GameObject Flag5;
	public GameObject Flag6;
	public GameObject Flag7;
    int totalnum=6;

    /// <summary>
    /// Makes the mission 2 timeout call LevelFail only once; Start and Restart set it back to
    /// false.
    /// </summary>
    public static bool level2Fail=false;
    public GameObject jeep;
	/// <summary>
	/// Assigned to this component in Start.
	/// </summary>
	public static SimpleGUI instance;
	[HideInInspector]
	public int position;
	public GameObject EliminateText;
    public Text totalplayerstext;
    /// <summary>
    /// Start sets this to the opponent count plus one for the player. In mission 5, Update
    /// overwrites it with the opponent count alone.
    /// </summary>
    public static int totalplayers=0;
	
	
	public GUIStyle m_Style = new GUIStyle(); // Make a GUIStyle
	public GUIStyle boost_Style = new GUIStyle(); // Make a GUIStyle
	public GUIStyle wrongway_Style = new GUIStyle(); 
	/// <summary>
	/// Countdown seeded from faketimer in Start; only mission 2 decrements it.
	/// </summary>
	public static  float timer;
	public float faketimer;

	
	public Text timerText;
	public Transform bgMusic;
	
	public AI_Script1[] allCars;
	public AI_Script[] allCars2;
	public GameObject[]carObjects;
	GameObject player;
	
	public GameObject control1;
	public GameObject MapCamera;
	frictionEffect playerScript;
		
	Rect boostRect ;
	string playerdirection = string.Empty;
	
	public static int waypointtrig = 0;
	
	
	public Material blueColor;
	public Material redColor;
	public Material greenColor;
	public Material greyColor;
	/// <summary>
	/// Finishing place used for cash: 1 earns 10000, 2 earns 8000, 3 earns 6000, and any other
	/// value, such as the 0 set in Start, earns nothing.
	/// </summary>
	public static int playerPosition;
	public GameObject carBody;
	
	
	Color currentBlendColor;
	Color orangeColor;
	Color blue_Color;
	Color grey_Color;
	
	Texture2D overlayTexture;
	
	public Transform[] waypoints;

	//----------Buttons---------
	
	public GameObject gamePlayPanel;
	public GameObject pausePanel;
	public GameObject levelClearPanel;
	public GameObject levelFailPanel;
	public GameObject lapComplete;
	public GameObject gamestats;
	
	
	bool showOnce=true;
	
	
	public static bool gamestart;
	public static bool levelCleared;
	public static bool levelFailed;

    private int levelno;
	
	/// <summary>
	/// Lets levelDialogue run its mission check only on the first call.
	/// </summary>
	private bool once=false;
	
	private CarControl carcontrol_Script;
	
	public static int cash;
	
	public GameObject trafficLights;
	
	public GameObject healthBarfg;
	public GameObject healthBarbg;
	public GameObject cashEffect;
	public GameObject needleSprite;
	
	public GameObject[] redLights;
	public GameObject[] OpponentCars;
    public GameObject[] OpponentCars2;

    public Sprite greenLight;
	
	public AI_Script[] AIScript;
	public AI_Script1[] AIScript1;
	
	public static bool raceFinished;
	
	public Text playerpos;
	public Text distance;
	
	public Text playerposStat;
	public Text distanceStat;
	public Text NitroStat;
	public Text CashStat;
	
	GameObject carAudio;
	CameraControl camcontrol;
	public bool isPause;
	float carSpeed;
	int InitialAngle;
	
	SmoothFollowCSharp mapcamfollow;
	SmoothFollowCSharp maincamfollow;

	CarMain carmain_Script;
	public GameObject playerposText;

	shakerJS shakeCam;
	
	public GameObject boostImage;
	
	/// <summary>
	/// When true, pause shows no banner.
	/// </summary>
	bool bundlePurchased;

	void Awake()
	{
		// Only the exact string "true" counts; a missing key or any other value leaves the flag
		// false.
		if (PlayerPrefs.GetString("bundlePurchased").Equals("true"))
		{
			bundlePurchased = true;
		}
		else
		{
			bundlePurchased = false;
		}
		
		
		// Time scale carries over across scene loads, and pause or GameOver may have left it at
		// 0.0001, an elimination at 0.
		Time.timeScale = 1;
		once = false;
		// Only the length of this array is used, to size the tinted array below.
		cachedMaterial = carBody.GetComponent<MeshRenderer>().materials;

		// Kept so Restart can write the same mission back, because clearing a level advances the
		// saved "Mission".
		levelno = PlayerPrefs.GetInt("Mission");

		control1.SetActive (true);
        // Each branch builds a new array the size of the body's materials. Slot 3 gets the chosen
        // colour and slots 0-2, 4 and 5 come from mats; any slot past 5 stays null. Example: six
        // slots with jeep2Control "True" give mats0, mats1, mats2, redColor, mats4, mats5.
        if (PlayerPrefs.GetString("jeep1Control") == "True")
		{
			intMaterials = new Material[cachedMaterial.Length];
			for (int j=0;j<intMaterials.Length;j++)
			{
				if(j==3)
				{
					intMaterials[j] = blueColor;
				}
				if(j==0)
				{
					intMaterials[j] = mats[0];
				}
				if(j==1)
				{
					intMaterials[j] = mats[1];
				}
				if(j==2)
				{
					intMaterials[j] = mats[2];
				}
				if(j==4)
				{
					intMaterials[j] = mats[4];
				}
				if(j==5)
				{
					intMaterials[j] = mats[5];
				}
			}
			carBody.renderer.materials = intMaterials;
		}
        else if (PlayerPrefs.GetString("jeep2Control") == "True")
		{
			intMaterials = new Material[cachedMaterial.Length];
			for (int i=0;i<intMaterials.Length;i++)
			{
				if(i==3)
				{
					intMaterials[i] = redColor;
				}
				if(i==0)
				{
					intMaterials[i] = mats[0];
				}
				if(i==1)
				{
					intMaterials[i] = mats[1];
				}
				if(i==2)
				{
					intMaterials[i] = mats[2];
				}
				if(i==4)
				{
					intMaterials[i] = mats[4];
				}
				if(i==5)
				{
					intMaterials[i] = mats[5];
				}
			}
			carBody.renderer.materials = intMaterials;
		}
        else if (PlayerPrefs.GetString("jeep3Control") == "True")
		{
			intMaterials = new Material[cachedMaterial.Length];
			for (int k=0;k<intMaterials.Length;k++)
			{
				if(k==3)
				{
					intMaterials[k] = greenColor;
				}
				if(k==0)
				{
					intMaterials[k] = mats[0];
				}
				if(k==1)
				{
					intMaterials[k] = mats[1];
				}
				if(k==2)
				{
					intMaterials[k] = mats[2];
				}
				if(k==4)
				{
					intMaterials[k] = mats[4];
				}
				if(k==5)
				{
					intMaterials[k] = mats[5];
				}
			}
			carBody.renderer.materials = intMaterials;
		}

        // This is a separate if rather than an else-if. When it is "True" together with an earlier
        // flag, grey replaces the earlier tint.
        if (PlayerPrefs.GetString("jeep4Control") == "True")
        {
            intMaterials = new Material[cachedMaterial.Length];
            for (int k = 0; k < intMaterials.Length; k++)
            {
                if (k == 3)
                {
                    intMaterials[k] = greyColor;
                }
                if (k == 0)
                {
                    intMaterials[k] = mats[0];
                }
                if (k == 1)
                {
                    intMaterials[k] = mats[1];
                }
                if (k == 2)
                {
                    intMaterials[k] = mats[2];
                }
                if (k == 4)
                {
                    intMaterials[k] = mats[4];
                }
                if (k == 5)
                {
                    intMaterials[k] = mats[5];
                }
            }
            carBody.renderer.materials = intMaterials;
        }
        showOnce = true;
       
	}
	
	Material[] intMaterials;
	Material[] cachedMaterial;
	
	public Material[] mats;
	
	MotionBlur motionBlurScript;
	
	
	void  Start()
	{
      
        // Mission 2 shows the countdown, mission 4 shows the seven flags, and mission 5 hides the
        // opponent jeep.
        if(PlayerPrefs.GetInt("Mission")==2)
        {
            timer1.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Mission") == 4)
        {
            Flag1.SetActive(true);
            Flag2.SetActive(true);
            Flag3.SetActive(true);
            Flag4.SetActive(true);
            Flag5.SetActive(true);
            Flag6.SetActive(true);
            Flag7.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Mission") == 5)
        {
           
            OpponentJeep.SetActive(false);

        }
        level2Fail = false;
		totalplayers =  carObjects.Length+1;
		
		playerPosition =0;
		
		timer = faketimer;
		instance = this;
		levelCleared = false;
		levelFailed = false;
		waypointtrig = 0;
		// The needle's z rotation is this value minus the displayed speed; for example, at speed
		// 60 the needle sits at 90 degrees.
		InitialAngle = 150;
		
		player = GameObject.FindGameObjectWithTag("playerControl");
		
		// grey_Color tints the full-screen overlay while the car is wrecked.
		orangeColor = new Color(0.88f,0.51f,0.05f,0.3f);
		grey_Color = new Color(0.5f,0.5f,0.5f,0.5f);

		blue_Color = new Color(0,0,0.25f,0.25f);
	
		// A 1x1 texture that OnGUI stretches over the whole screen, coloured through GUI.color.
		overlayTexture = new Texture2D(1, 1);
		
		playerScript =player.GetComponent<frictionEffect>();
		
	
		// Font sizes scale with screen width; for example, 1920 pixels gives 38 and 76.
		m_Style.fontSize = (int)(Screen.width*0.02f);
		wrongway_Style.fontSize = (int)(Screen.width*0.04f);
		
		// Touch area for boost, checked against touch positions, which Unity measures from the
		// bottom-left corner. At 1920x1080 it spans x 1536-1728 and y 10.8-183.6.
		boostRect =new Rect(Screen.width*0.8f,Screen.height*0.01f,Screen.width*0.1f,Screen.width*0.09f);
		
		levelFailed = levelCleared = gamestart = raceFinished = false;
		
		
		isPause =false;
		trafficLights.SetActive(true);
		// Light chain: red 1 at 0.99 s, red 2 at 1.49 s, red 3 at 1.99 s, all green at 2.14 s, and
		// StartRace at about 2.64 s after Start.
		Invoke("onLights1",0.99f);
		
		// This child's active state follows the SoundOn setting at race start and on resume.
		carAudio = player.transform.FindChild("Audio").gameObject;
		
		carcontrol_Script = player.GetComponent<CarControl>();
		camcontrol = Camera.main.GetComponent<CameraControl>();
		 mapcamfollow = MapCamera.GetComponent<SmoothFollowCSharp>();
		maincamfollow = Camera.main.GetComponent<SmoothFollowCSharp>();
		 carmain_Script = GameObject.Find("Main").GetComponent<CarMain>();

		shakeCam = Camera.main.GetComponent<shakerJS>();
		
		cash =PlayerPrefs.GetInt("cashEarned");
		
		motionBlurScript = Camera.main.GetComponent<MotionBlur>();
		
		boostAnim = Camera.main.GetComponent<Animation>();

        // Any value other than "False", including an unset key, is normalised to "True", saved,
        // and restores full listener volume.
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
           

            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }

        else
		{
          
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
			
			AudioListener.volume =1;
		}

       
        transform.parent = Camera.main.transform;
        AdsManager.Instance.hideBanner();
	}

	Animation boostAnim;
	
	void  Update()
	{
		totalplayersValue.text = totalplayers.ToString();
        if (PlayerPrefs.GetInt("Mission") == 2)
        {
            // The countdown runs on scaled frame time, so pause's near-zero time scale almost
            // stops it. Reaching zero fails the level once.
            timer -= Time.deltaTime;
            timerText.text = timer.ToString("f2");

            if (timer <= 0 && level2Fail == false)
            {
                level2Fail = true;
                LevelFail();
            }
        }

        if (PlayerPrefs.GetInt("Mission") == 5)
        {
            totalplayers = carObjects.Length;
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            // The flag flips first. After the level ends or the lap finishes, it still flips, but
            // neither pause nor resume runs.
            isPause = !isPause;
            if (isPause == true && levelCleared == false && levelFailed == false && playerScript.lapFinished == false)
            {
                pause();
            }
           
            else if (levelCleared == false && levelFailed == false && playerScript.lapFinished == false)
            {
                resume();
            }
        }



				
		// Once the lap is done, the last computed place is frozen into playerPosition. The rest of
		// Update, including the HUD and speedometer, is skipped.
		if(playerScript.lapFinished)
		{
			playerPosition = position;
			return;
		}
			

		// Ranking and HUD updates stop once either AI class reports its trigger crossed.
		if(AI_Script.triggercrossed || AI_Script1.triggercrossed)
		{
			return;
		}
		
		// Start at first place and add one for each AI car that has more checkpoints, or the same
		// checkpoint with the player behind it (negative local z). Example: player checkpoint 4,
		// first AI 5, second AI 4 with the player in front gives place 2. allCars[0] must be the
		// car in carObjects[0], and allCars2[0] the car in carObjects[1].
		position = 1;
		
		if(playerScript.checkPoint != allCars[0].checkPoint)
		{	
			if(playerScript.checkPoint < allCars[0].checkPoint)
			{
				position++;
			}
		}
		else if(playerScript.checkPoint == allCars[0].checkPoint)
		{
			Vector3 relative = carObjects[0].transform.InverseTransformPoint(player.transform.position);
			
			if(relative.z < 0 )
			{
				position++;
			}
		}
		if(playerScript.checkPoint != allCars2[0].checkPoint)
		{
            if (playerScript.checkPoint < allCars2[0].checkPoint)
            {
                position++;
            }
		}
		else if(playerScript.checkPoint == allCars2[0].checkPoint)
		{
			Vector3 relative = carObjects[1].transform.InverseTransformPoint(player.transform.position);
			
			if(relative.z < 0 )
			{
				position++;
			}
		}
		
		// Decide platform
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			// In the editor, a right click boosts without the pause or level-end checks that guard
			// touch input.
			if(Input.GetMouseButtonDown(1))
			{
				// A boost needs nitro left and CarControl.groundhit false. switchCounter cycles
				// 0-3, so 3 becomes 4 and wraps to 0, and each boost spends one nitro.
				if(frictionEffect.nitroCount >0 )
				{
					if(!CarControl.groundhit)
					{
						CarControl.switchCounter = CarControl.switchCounter+1;
						
						if(CarControl.switchCounter >3)
						{
							CarControl.switchCounter = 0;
						}
						
						CarControl.carBoost = true;
						frictionEffect.nitroCount --;
					}
				}
			}
		} 
		
		else if(!isPause && levelFailed == false && levelCleared==false && playerScript.lapFinished == false)
        {
           // Only a touch that begins inside boostRect fires, so holding a finger there does not
           // repeat the boost.
           for(int i=0;i<Input.touchCount;i++)
			{
				Touch finger = Input.GetTouch(i);
				if(boostRect.Contains(finger.position))
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began)
					{
						if(frictionEffect.nitroCount > 0)
						{
							if(!CarControl.groundhit)
							{
								
								CarControl.switchCounter = CarControl.switchCounter+1;
								
								
								if(CarControl.switchCounter >3)
								{
									CarControl.switchCounter = 0;
								}
								
								CarControl.carBoost = true;
								frictionEffect.nitroCount --;
							}
						}
					}
				}
			}
		}
		// Rounded to whole metres with a suffix; for example, 123.6 shows "124m".
		distance.text = ( Mathf.Round(carcontrol_Script.distanceTravelled)).ToString();
		distance.text = distance.text +"m";
		
		playerpos.text = position.ToString();
		
		// Speed comes from velocity projected on the car's forward and right axes, which ignores
		// the vertical component. It is then scaled by 5.75: 10 forward and 0 sideways gives 57.5,
		// shown as 57 after the int cast, with the needle at 92.5 degrees.
		carSpeed = new Vector2( 
			Vector3.Dot( player.rigidbody.velocity, player.transform.forward),
			Vector3.Dot( player.rigidbody.velocity, player.transform.right)
			).magnitude;
		
		carSpeed *= 5.75f;
       
		JeepSpeed1 = (int)carSpeed;

        JeepSpeed.text = JeepSpeed1.ToString();
		needleSprite.transform.localRotation = Quaternion.Euler(0,0,(InitialAngle- carSpeed));
	}
	
	void OnGUI()
	{
		// While boosting, the camera pulls back to distance 8 and height 3.5 with motion blur.
		// With no boost and no wreck it returns to 5 and 1.7; during a wreck without boost these
		// settings are left as they are.
		if(CarControl.carBoost)
		{
			boostImage.SetActive(true);

			motionBlurScript.enabled =true;
			maincamfollow.distance = 8;
			maincamfollow.height = 3.5f;
		}

		
		if(!CarControl.carBoost && playerScript.wreck == false)
		{
			boostImage.SetActive(false);

			motionBlurScript.enabled =false;
			maincamfollow.distance = 5;
			maincamfollow.height = 1.7f;
		}

		if(playerScript.wreck)
		{
			currentBlendColor=grey_Color;	
			GUI.color = currentBlendColor;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), overlayTexture);
		}


		// In mission 6, losing any health and then finishing the lap ends the game. OnGUI can run
		// several times a frame, so GameOver's levelFailed check keeps the ad call to one.
		if(carcontrol_Script.currentHealth <= 99 )
		{
			if(PlayerPrefs.GetInt("Mission") == 6)
			{
				if(playerScript.lapFinished)
				{
					print("Game Over");
					GameOver();
				}
			}
		}

	
	}
	
	
		
	/// <summary>
	/// Stops camera shake through the static flag, then cycles to the next camera.
	/// </summary>
	public void switchCameras()
	{
		shakerJS.ispause = true;
		camcontrol.Next();
	}
	
	
	/// <summary>
	/// Shows the elimination text for 3 seconds of scaled time.
	/// </summary>
	IEnumerator EliminateText1()
	{
		EliminateText.SetActive(true);
		yield return new WaitForSeconds(3);
		EliminateText.SetActive(false);
	}
	
	
	public void ResetButton()
	{
		carmain_Script.Reset();
	}
	
	/// <summary>
	/// Time scale becomes 0.0001 instead of 0. ShowGameStats then sets the panel animation speed to
	/// 1/0.0001 = 10000 so it plays at normal pace.
	/// </summary>
	public void pause()
	{
		Time.timeScale = 0.0001f;
		isPause = true;
		mapcamfollow.ispause = true;
		shakerJS.ispause = true;
		
		gamePlayPanel.SetActive(false);
		pausePanel.SetActive(true);
		
		ShowGameStats();
		
		
		AudioListener.volume = 0;
		
		CarMain.stopContols = true;
		
		if(!bundlePurchased)
		{
			AdsManager.Instance.showBanner();
			AdsManager.Instance.Levelpaused();
			
		}
	}
	
	/// <summary>
	/// Background music restarts whatever MusicOn says; only the "True" path, or the SoundOn
	/// normalisation below, restores volume. Car audio then follows SoundOn.
	/// </summary>
	public void resume()
	{
		Time.timeScale = 1;
		isPause = false;
		mapcamfollow.ispause = false;
		CarMain.stopContols = false;
		gamePlayPanel.SetActive(true);
		pausePanel.SetActive(false);
		shakerJS.ispause = false;
		gamestats.SetActive(false);
		
		if(PlayerPrefs.GetString("MusicOn") == "True")
		{
			bgMusic.audio.Play();
			AudioListener.volume = 1;
		}
		if(PlayerPrefs.GetString("MusicOn") == "False")
		{
			bgMusic.audio.Play();
		}
		
		if(PlayerPrefs.GetString("SoundOn") == "False")
		{
			
			
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();
		}
		
		else
		{
			
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
			
			AudioListener.volume = 1;
			
		}
		
		if(PlayerPrefs.GetString("SoundOn") == "True")
		{
			carAudio.SetActive(true);
		}
		else
		{
			carAudio.SetActive(false);
		}
		
		
		AdsManager.Instance.hideBanner();
		
	}
	
	/// <summary>
	/// Writes levelno back to "Mission" so a level that was just cleared, which advanced the saved
	/// mission, is replayed. BroadcastMessage reaches every component under jeep and raises no
	/// error when nothing receives it. The scene is then reloaded by name.
	/// </summary>
	public void Restart()
	{
        level2Fail = false;
        jeep.BroadcastMessage("zero", SendMessageOptions.DontRequireReceiver);
        jeep.BroadcastMessage("playerCounterZero", SendMessageOptions.DontRequireReceiver);
        jeep.BroadcastMessage("DistanceZero", SendMessageOptions.DontRequireReceiver);
        levelFailed = false;
		levelCleared = false;
		PlayerPrefs.SetInt("Mission",levelno);
		PlayerPrefs.Save();
		Application.LoadLevel(Application.loadedLevelName);

        AdsManager.Instance.hideBanner();
    }
	
	/// <summary>
	/// Both MainMenu and LoadNextLevel go to the car selection scene.
	/// </summary>
	public void MainMenu()
	{
		Application.LoadLevel("CarSelection");
	}
	
	public void LoadNextLevel()
	{
			Application.LoadLevel("CarSelection");
	}
	
	void onLights1()
	{
		redLights[0].SetActive(true);
		Invoke("onLights2",0.5f);
	}
	void onLights2()
	{
		redLights[1].SetActive(true);
		Invoke("onLights3",0.5f);
	}
	void onLights3()
	{
		redLights[2].SetActive(true);
		Invoke("onLights4",0.15f);
	}
	void onLights4()
	{
		// All red lights switch to the green sprite at once.
		for(int i=0;i<redLights.Length;i++)
		{
			redLights[i].GetComponent<Image>().sprite = greenLight;
			
		}
		Invoke("StartRace",0.5f);
	}
	
	/// <summary>
	/// Enables player control, then each AI script, and frees its car's rigidbody constraints.
	/// AIScript and AIScript1 need at least as many entries as their car arrays. CancelInvoke drops
	/// any StartRace still pending.
	/// </summary>
	void StartRace()
	{
		gamestart = true;

       
		if(PlayerPrefs.GetString("SoundOn") == "True")
		{
		    carAudio.SetActive(true);
           
		}
		
		else
		{
            carAudio.SetActive(false);
		}
		
		gamePlayPanel.SetActive(true);
		player.GetComponent<CarControl>().enabled = true;
		
		for(int i=0;i<OpponentCars.Length;i++)
		{
			AIScript[i].enabled = true;
			OpponentCars[i].rigidbody.constraints = RigidbodyConstraints.None;
		}
        for (int i = 0; i < OpponentCars2.Length; i++)
        {
            AIScript1[i].enabled = true;
            OpponentCars2[i].rigidbody.constraints = RigidbodyConstraints.None;
        }
        trafficLights.animation.Play("signallightsUp",PlayMode.StopAll);
		CancelInvoke("StartRace");
	}




	/// <summary>
	/// Called 0.2 s after the clear banner through Invoke.
	/// </summary>
	public void showUnityAdmobApplovin1()
	{

        AdsManager.Instance.Levelcomplete();
	}
	
	
	public void CashEffect()
	{


        // Does nothing if the fail panel is already up, so a level never shows both results.
        if (levelFailPanel.activeInHierarchy)
		{
			
			return;
		}
		
		
		gamePlayPanel.SetActive(false);
		levelClearPanel.SetActive(true);

     
        // Ads are requested only while levelCleared is still false; it is set true at the end of
        // this method.
        if (levelCleared == false)
		{
			AdsManager.Instance.showBanner();

            Invoke("showUnityAdmobApplovin1",0.2f);
        }
		
		if (playerPosition == 3)
		{
			cash += 6000;
		}
		else if (playerPosition == 2)
		{
			cash += 8000;
		}
		else if (playerPosition == 1)
		{
			cash += 10000;
		}
		
		PlayerPrefs.SetInt("cashEarned",cash);
		PlayerPrefs.Save();
		ShowGameStats();
		levelCleared = true;
		CarMain.stopContols = true;
	}


    /// <summary>
    /// A failed level still earns cash by place on the same table as a clear. It is skipped if the
    /// clear panel is already showing.
    /// </summary>
    public void LevelFail()
    {
        if (levelClearPanel.activeInHierarchy)
        {
            return;
        }
        if (playerPosition == 3)
        {
            cash += 6000;
        }
        else if (playerPosition == 2)
        {
            cash += 8000;
        }
        else if (playerPosition == 1)
        {
            cash += 10000;
        }

        PlayerPrefs.SetInt("cashEarned", cash);
        PlayerPrefs.Save();

        levelFailPanel.SetActive(true);

        // levelFailed limits the ad calls to the first failure.
        if (levelFailed == false)
        {
            levelFailed = true;

            Debug.Log("FailedAds");

            AdsManager.Instance.showBanner();

            Invoke("showHezapAdmob1", 0.2f);

        }
        gamePlayPanel.SetActive(false);


        ShowGameStats();
        CarMain.stopContols = true;
    }
    public void showHezapAdmob1()
    {

        AdsManager.Instance.levelfailed();
    }


    /// <summary>
    /// Unlike LevelFail, this path awards no cash.
    /// </summary>
    void GameOver()
    {
        // Time scale 0.0001 freezes the race, as pause does, and nothing here restores it.
        Time.timeScale = 0.0001f;

        AudioListener.volume = 0;

        levelFailPanel.SetActive(true);

        if (levelFailed == false)
        {
            levelFailed = true;
            Debug.Log("GameOverFailedAds");
            AdsManager.Instance.showBanner();
            Invoke("showHezapAdmob1", 0.2f);
        }
        gamePlayPanel.SetActive(false);


        ShowGameStats();
        CarMain.stopContols = true;
    }
	
	void ShowGameStats()
	{
		
		gamestats.SetActive(true);
		// Keeps the panel animation at normal speed under any time scale: 1 at normal time and
		// 10000 at the paused 0.0001.
		gamestats.animation["appearAnim"].speed =1/Time.timeScale;
		gamestats.animation.Play("appearAnim",PlayMode.StopAll);
		
		playerposStat.text = playerpos.text;
		
		CashStat.text = "$"+cash.ToString();
		distanceStat.text = distance.text;
		
		
	}
	
	/// <summary>
	/// Runs the goal check once per scene. Goals by mission: 1 and 3 and 6 need first place, 2
	/// needs timer left, 4 needs at least 5 flags, and 5 needs a lead of at least 150. A clear
	/// advances "Mission" and saves a LevelNClear flag. Any other mission number does nothing, but
	/// still sets once.
	/// </summary>
	public void levelDialogue()
	{
		if(once == false)
		{
			playerPosition = position;
			
			carAudio.SetActive (false);
			
			if(PlayerPrefs.GetInt("Mission")==1)
			{
				// playerPosition < 2 means first place, since position starts at 1.
				if(playerPosition < 2)
				{

					CashEffect();
					
					PlayerPrefs.SetInt("Mission",2);
					PlayerPrefs.Save();
					PlayerPrefs.SetString("Level1Clear","True");
					PlayerPrefs.Save();
				}
				else if(playerPosition >= 2)
				{
					LevelFail();
				}
			}

			else if(PlayerPrefs.GetInt("Mission")==2)
			{
				if(timer > 0)
				{
					CashEffect();
					
					PlayerPrefs.SetInt("Mission",3);
					PlayerPrefs.Save();
					PlayerPrefs.SetString("Level2Clear","True");
					PlayerPrefs.Save();
				}
				else if(timer <= 0 )
				{
					LevelFail();
				}
			}
			else if(PlayerPrefs.GetInt("Mission")==3)
			{
                if (playerPosition == 1)
				{
					CashEffect();
					
					PlayerPrefs.SetInt("Mission",4);
					PlayerPrefs.Save();
					PlayerPrefs.SetString("Level3Clear","True");
					PlayerPrefs.Save();
				}
				else if(playerPosition > 1)
				{
					LevelFail();
				}
			}
			else if(PlayerPrefs.GetInt("Mission")==4)
			{
                // Flag count comes from the static counter on collider1.
                if (collider1.PlayerFlagCounter >= 5)
				{
					CashEffect();
					PlayerPrefs.SetInt("Mission",5);
					PlayerPrefs.Save();
					PlayerPrefs.SetString("Level4Clear","True");
					PlayerPrefs.Save();
				}
				
				else
				{
					LevelFail();
				}
			}
			   
			
			else if(PlayerPrefs.GetInt("Mission")==5)
			{
                if (DistanceCalculate.LeadDistance >=150)
				{
					CashEffect();
					PlayerPrefs.SetInt("Mission",6);
					PlayerPrefs.Save();
					PlayerPrefs.SetString("Level5Clear","True");
					PlayerPrefs.Save();
				}
		
				else
				{
					LevelFail();
				}
			}
			else if(PlayerPrefs.GetInt("Mission")==6)
			{
                if (playerPosition == 1)
				{
					CashEffect();
					PlayerPrefs.SetInt("Mission",7);
					PlayerPrefs.Save();
					PlayerPrefs.SetString("Level6Clear","True");
					PlayerPrefs.Save();
				}
				else
				{
					LevelFail();
				}
			}
		}
		
		once = true;
	}
}
