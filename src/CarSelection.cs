/*
 * Runs the pre-race menu scene: a showroom where the player browses four jeeps and buys the locked
 * ones with saved cash, then a level panel whose entries unlock one by one as earlier levels are
 * cleared, and finally an asynchronous scene load. Menu state lives in private flags
 * (carSelection, modeSelect, trackSelection, levelselection, cashStore, insufficientCash). back()
 * and the Escape key read these flags to decide which screen to close. carNum and levelName carry
 * the player's choices to the buy, stats and load steps. Choices reach the gameplay scene only
 * through PlayerPrefs keys such as Mission, maxSpeed, carAcceleration and jeepNControl.
 */
using UnityEngine;
using System.Collections;



public class CarSelection : MonoBehaviour {



    public GameObject redJeep;

    public GameObject blueJeep;

    
	public GameObject text_level1;
	public GameObject text_level2;
	public GameObject text_level3;
	public GameObject text_level4;
	public GameObject text_level5;
	public GameObject text_level6;
	public GameObject playLevel2;
	public GameObject lockedLevel2;
	public GameObject playLevel3;
	public GameObject lockedLevel3;

	public GameObject lockedLevel4;

	public GameObject lockedLevel5;

	public GameObject lockedLevel6;



    public GameObject greenJeep;

    public GameObject greyJeep;

    public GameObject nextbtn;




    /// <summary>
    /// Menu stage flags; back() tests levelselection, then trackSelection, then modeSelect, so if
    /// several are true only the first one found is undone per press.
    /// </summary>
    private bool modeSelect;

    private bool carSelection;

    private bool trackSelection;

    private bool levelselection;

    private bool car1;

    private bool car2;

    private bool car3;

    private bool car4;

    /// <summary>
    /// Set once StartGame begins a load; it blocks a second load and makes Escape do nothing from
    /// then on.
    /// </summary>
    private bool loading;



    /// <summary>
    /// Selected showroom car, 1 to 4, set by the MoveCar methods; buy() and gotoTrackSelection()
    /// branch on it, and any other value matches none of their cases.
    /// </summary>
    public int carNum;



    /// <summary>
    /// Handle returned by Application.LoadLevelAsync; while it is non-null, Update copies its
    /// progress into the bar and the percent text.
    /// </summary>
    private AsyncOperation async;

    /// <summary>
    /// Scene name handed to LoadLevelAsync; every assignment in this class sets it to Track1, so
    /// all track choices load that scene.
    /// </summary>
    private string levelName;






    public GameObject loadingPanel;

    public GameObject selectmodePanel;
    public GameObject carSelectionPanel;
    public GameObject carShop;

    public GameObject envPanel;

    public GameObject levelPanel;

    public GameObject insufficientCashPanel;

    public GameObject cashStorePanel;





    public UnityEngine.UI.Text maxSpeed;
    public UnityEngine.UI.Text acceleration;
    public UnityEngine.UI.Text carPrice;
	public UnityEngine.UI.Text cash;
    /// <summary>
    /// Stats of the chosen car, parsed back from the maxSpeed and acceleration labels and saved as
    /// ints.
    /// </summary>
    private int max_speed;
    private int car_acceleration;
    public GameObject buyBtn;

    public GameObject startBtn;

    /// <summary>
    /// Price text with the currency sign and commas stripped, and the cash left after a purchase.
    /// </summary>
    private string price;
    private int remainingcash;



    public GameObject pricetag;



    public GameObject car1specs;

    public GameObject car2specs;

    public GameObject car3specs;

    public GameObject car4specs;



    private hoMove homoveScript;



    public GameObject glowindicator;



	/// <summary>
	/// Shown while the level before it is uncleared; Update toggles them every frame while the
	/// level panel is open.
	/// </summary>
	public GameObject level2Poitner;

	public GameObject level3Poitner;

	public GameObject level4Poitner;

	public GameObject level5Poitner;

	public GameObject level6Poitner;



	public UnityEngine.UI.Image progressbar;



    /// <summary>
    /// Greyed copy of startBtn, shown in its place when a locked level is picked.
    /// </summary>
    public GameObject disableStartbtn;



    public GameObject progress_bar;

    public UnityEngine.UI.Text progress;



    public AudioClip buttonClick;



    public GameObject next_trackbtn;

    public GameObject previous_trackbtn;

    public GameObject[] tracks;

    public GameObject track1btn;

    public GameObject track2btn;

    public GameObject track3btn;



    /// <summary>
    /// Sprites swapped onto the first child Image of each track button to mark the chosen track.
    /// </summary>
    public Sprite yellowHighlight;

    public Sprite white;



    /// <summary>
    /// Highlights for the six level entries; Start lights Glow1, and Update moves the light to the
    /// entry after the last cleared level.
    /// </summary>
    public GameObject Glow1;

    public GameObject Glow2;

    public GameObject Glow3;

    public GameObject Glow4;

    public GameObject Glow5;

    public GameObject Glow6;

    /// <summary>
    /// True while the cash store or the not-enough-cash panel is open; back() closes these overlays
    /// before it touches any menu stage.
    /// </summary>
    private bool cashStore;

    private bool insufficientCash;
    /// <summary>
    /// Shows the saved cash before the first frame; a missing cashEarned key reads as 0, giving $0.
    /// </summary>
    void Awake() {
		cash.text = "$"+ PlayerPrefs.GetInt ("cashEarned").ToString();
	}

    /// <summary>
    /// Resets the menu to the car stage: level glow on entry 1, banner hidden, time scale restored
    /// to 1, and track counter and scene name reset. Mission is written as 1, so a default level is
    /// saved even if no level button is pressed.
    /// </summary>
    void Start()
    {
        Glow1.SetActive(true);

        Glow2.SetActive(false);

        Glow3.SetActive(false);

        Glow4.SetActive(false);

        Glow5.SetActive(false);

        Glow6.SetActive(false);

        AdsManager.Instance.hideBanner();

        Time.timeScale = 1f;

        trackcounter = 1;

        carSelection = true;

        modeSelect = trackSelection = levelselection = false;

        levelName = "Track1";

        nextbtn.SetActive(true);

        buyBtn.SetActive(false);

        PlayerPrefs.SetInt("Mission", 1);
        PlayerPrefs.Save();


        loading = false;

        // Normalizes MusicOn: only the exact string False keeps music off; an unset key or any
        // other value is rewritten as True, so the checks below see one of two values.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else { 
            PlayerPrefs.SetString("MusicOn", "True");
                PlayerPrefs.Save();
            AudioListener.volume = 1f; 
        }

        // Plays or stops the main camera's AudioSource to match the normalized setting.
        if (PlayerPrefs.GetString("MusicOn")=="True")
        {
            Camera.main.audio.Play();
            AudioListener.volume = 1f;
        }

        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            Camera.main.audio.Stop();
        }



         // A stored "carnum" of 0, which is also what an unset key returns, resets the showroom to
         // the free blue jeep. Nothing writes "carnum".
         if (PlayerPrefs.GetInt("carnum") == 0) {

             moveCar1_Default();

             carNum = 1;
         }

        glowindicator.SetActive(true);


    }



    /// <summary>
    /// Opens the cash store in place of the not-enough-cash panel and swaps the flags, so the next
    /// back() closes the store rather than the panel.
    /// </summary>
    public void cashStoreFtn()
    {
        cashStorePanel.SetActive(true);

        insufficientCashPanel.SetActive(false);

        insufficientCash = false;
        
        cashStore = true;

    }



    public void closeCashStoreFtn()
    {
        cashStorePanel.SetActive(false);

        cashStore = false;

    }


    

    /// <summary>
    /// Runs every frame. Escape plays the click sound and steps back one menu. The level panel's
    /// lock pointers and glow are refreshed from saved clears, and the cash label is rewritten so
    /// purchases show at once. Load progress is mirrored into the bar.
    /// </summary>
    void Update()
    {
    

        if (Input.GetKeyDown(KeyCode.Escape) && !loading)
        {
            ButtonClickfunx();


            back();
        }
		// The checks run from level 1 to level 5, and each one that passes lights only its next
		// glow, so the last passing check wins. With Level1Clear and Level2Clear True, Glow3 ends
		// lit. If none pass, the glow stays as Start or an earlier frame left it.
		if(levelselection)
				{
			// A level's pointer is hidden once the level before it is cleared and shown otherwise;
			// only the exact string True counts as cleared.
			if(PlayerPrefs.GetString("Level1Clear") == "True")

			{

						 level2Poitner.SetActive(false);



                        Glow1.SetActive(false);

                        Glow2.SetActive(true);

                        Glow3.SetActive(false);

                        Glow4.SetActive(false);

                        Glow5.SetActive(false);

                        Glow6.SetActive(false);



                    }

			else{

				 level2Poitner.SetActive(true);

			    }







			if(PlayerPrefs.GetString("Level2Clear") == "True")

			{

						 level3Poitner.SetActive(false);



                        Glow1.SetActive(false);

                        Glow2.SetActive(false);

                        Glow3.SetActive(true);

                        Glow4.SetActive(false);

                        Glow5.SetActive(false);

                        Glow6.SetActive(false);



                    }

			else{
				 level3Poitner.SetActive(true);

				}







			if(PlayerPrefs.GetString("Level3Clear") == "True")

			{

						 level4Poitner.SetActive(false);



                        Glow1.SetActive(false);

                        Glow2.SetActive(false);

                        Glow3.SetActive(false);

                        Glow4.SetActive(true);

                        Glow5.SetActive(false);

                        Glow6.SetActive(false);



                    }

			else{
				 level4Poitner.SetActive(true);

				}







			if(PlayerPrefs.GetString("Level4Clear") == "True")

			{

						 level5Poitner.SetActive(false);



                        Glow1.SetActive(false);

                        Glow2.SetActive(false);

                        Glow3.SetActive(false);

                        Glow4.SetActive(false);

                        Glow5.SetActive(true);

                        Glow6.SetActive(false);



                    }

			else{
				 level5Poitner.SetActive(true);

				}







			if(PlayerPrefs.GetString("Level5Clear") == "True")

			{

						 level6Poitner.SetActive(false);



                        Glow1.SetActive(false);

                        Glow2.SetActive(false);

                        Glow3.SetActive(false);

                        Glow4.SetActive(false);

                        Glow5.SetActive(false);

                        Glow6.SetActive(true);



                    }

			else{
				 level6Poitner.SetActive(true);

			}


				}


		 cash.text = "$"+ PlayerPrefs.GetInt ("cashEarned").ToString();

		// async.progress runs from 0 to 1; a value of 0.456 gives fill 0.456 and text 46% after
		// RoundToInt.
		if (async != null) {

			progressbar.fillAmount = async.progress;

			progress.text = Mathf.RoundToInt(async.progress * 100)+"%";

		}










    }


    /// <summary>
    /// Pays for the car on show. The price label, e.g. $10000, is stripped to 10000 and compared
    /// with cashEarned. With 12000 saved, 2000 is stored back and car2purchased becomes True. With
    /// less than 10000, the not-enough-cash panel opens and nothing is saved. MoveCar1 empties the
    /// label and hides buyBtn, so a price is present only for cars 2 to 4.
    /// </summary>
    public void buy ()
    {
		price = carPrice.text;

		price = price.Replace ("$", string.Empty);

		price = price.Replace (",", string.Empty);

		price = price.Trim ();


        //buying amount in the shop. Conditionally verify if user has sufficient amount or not

		if (int.Parse (price) <= PlayerPrefs.GetInt ("cashEarned")) {

			// Deducts and saves the cash first, then marks the car owned and swaps Buy for Next so
			// the player can continue.
			remainingcash = PlayerPrefs.GetInt ("cashEarned") - int.Parse (price);

			PlayerPrefs.SetInt ("cashEarned",remainingcash); 

			PlayerPrefs.Save ();

			if(carNum == 2)

			{

				PlayerPrefs.SetString("car2purchased","True"); 

				PlayerPrefs.Save();
				
				buyBtn.SetActive(false);

				nextbtn.SetActive(true);

			}

			else if(carNum == 3)

			{

				PlayerPrefs.SetString("car3purchased","True"); 

				PlayerPrefs.Save();
				
				buyBtn.SetActive(false);

				nextbtn.SetActive(true);

			}

			else if(carNum == 4)

			{

				PlayerPrefs.SetString("car4purchased","True");

				PlayerPrefs.Save();
				
				buyBtn.SetActive(false);

				nextbtn.SetActive(true);

			}



			print ("cash deducted");
        }
        else
        {
            insufficientCashPanel.SetActive(true);

            insufficientCash = true;
        }

    }


    /// <summary>
    /// Closes the not-enough-cash panel; back() also calls this when that panel is the topmost
    /// overlay.
    /// </summary>
    public void CancelInsufficientPanel()
    {
        insufficientCashPanel.SetActive(false);

        insufficientCash = false;
    }

    /// <summary>
    /// Leaves the car stage for the level panel, shows the banner and resets the track counter and
    /// arrows, then saves the chosen car. Exactly one jeepNControl key is written True and the rest
    /// False. The car's stats go through the labels and back as ints into maxSpeed and
    /// carAcceleration: car 1 is 30/8, car 2 is 40/10, car 3 is 60/8 and car 4 is 50/10. For a car
    /// 2 to 4 that is not purchased, nothing is written, so the keys from the last saved choice
    /// remain.
    /// </summary>
    public void gotoTrackSelection()
    {
        trackSelection = false;

        carSelection = false;
        levelselection = true;

        levelPanel.SetActive(true);

        carSelectionPanel.SetActive(false);
		
		AdsManager.Instance.showBanner();

		trackcounter = 1;

        carShop.SetActive(false);

        next_trackbtn.SetActive(true);

        previous_trackbtn.SetActive(false);
		
		

        if(carNum == 1)
        {
            PlayerPrefs.SetString("jeep1Control", "True");

            PlayerPrefs.SetString("jeep2Control", "False");

            PlayerPrefs.SetString("jeep3Control", "False");

            PlayerPrefs.SetString("jeep4Control", "False");

            PlayerPrefs.Save();

            maxSpeed.text = "30";

            acceleration.text = "8";

            max_speed = int.Parse(maxSpeed.text);

            car_acceleration = int.Parse(acceleration.text);



            PlayerPrefs.SetInt("maxSpeed", max_speed);

            PlayerPrefs.SetInt("carAcceleration", car_acceleration);

            PlayerPrefs.Save();

        }

        if (carNum==2 && PlayerPrefs.GetString("car2purchased")=="True")
        {
            PlayerPrefs.SetString("jeep2Control", "True");

            PlayerPrefs.SetString("jeep1Control", "False");

            PlayerPrefs.SetString("jeep3Control", "False");

            PlayerPrefs.SetString("jeep4Control", "False");

            PlayerPrefs.Save();
            


            maxSpeed.text = "40";

            acceleration.text = "10";

            max_speed = int.Parse(maxSpeed.text);

            car_acceleration = int.Parse(acceleration.text);


            PlayerPrefs.SetInt("maxSpeed", max_speed);

            PlayerPrefs.SetInt("carAcceleration", car_acceleration);

            PlayerPrefs.Save();

        }

        if (carNum == 3 && PlayerPrefs.GetString("car3purchased") == "True")
        {
            PlayerPrefs.SetString("jeep3Control", "True");

            PlayerPrefs.SetString("jeep1Control", "False");

            PlayerPrefs.SetString("jeep2Control", "False");

            PlayerPrefs.SetString("jeep4Control", "False");

            PlayerPrefs.Save();

            maxSpeed.text = "60";

            acceleration.text = "8";

            max_speed = int.Parse(maxSpeed.text);

            car_acceleration = int.Parse(acceleration.text);



            PlayerPrefs.SetInt("maxSpeed", max_speed);

            PlayerPrefs.SetInt("carAcceleration", car_acceleration);

            PlayerPrefs.Save();

        }


        if (carNum == 4 && PlayerPrefs.GetString("car4purchased") == "True")
        {
            PlayerPrefs.SetString("jeep4Control", "True");

            PlayerPrefs.SetString("jeep1Control", "False");

            PlayerPrefs.SetString("jeep2Control", "False");

            PlayerPrefs.SetString("jeep3Control", "False");

            PlayerPrefs.Save();

            maxSpeed.text = "50";

            acceleration.text = "10";

            max_speed = int.Parse(maxSpeed.text);

            car_acceleration = int.Parse(acceleration.text);


            PlayerPrefs.SetInt("maxSpeed", max_speed);

            PlayerPrefs.SetInt("carAcceleration", car_acceleration);

            PlayerPrefs.Save();
        }
    }



    /// <summary>
    /// Opens the level panel without hiding the car panel or saving a car, unlike
    /// gotoTrackSelection.
    /// </summary>
    public void gotoLevelSelection()
    {
        trackSelection = false;

        carSelection = false;

        levelselection = true;

        levelPanel.SetActive(true);
		AdsManager.Instance.showBanner();
		
    }



    /// <summary>
    /// Starts the asynchronous load of levelName only once; the loading flag keeps later presses
    /// and Escape from starting another. The banner is hidden on every call.
    /// </summary>
    public void StartGame()
    {
        if (!loading)
        {
			progress_bar.SetActive(true);
			
			async = Application.LoadLevelAsync(levelName);

            LoadALevel(levelName); 

			loading = true;
        }
		AdsManager.Instance.hideBanner();

    }
	
		IEnumerator LoadALevel(string levelName)
	{
		async = Application.LoadLevelAsync(levelName);
		yield return async;
	}


	/// <summary>
	/// Last pressed button and its name, read from the EventSystem's current selection by Trackftn
	/// and ModeSelectionfunx.
	/// </summary>
	private GameObject currentObj;

	private string currentobjName;

	private string currentbtn;



    /// <summary>
    /// Marks the pressed track button by name. The selected object's name is searched for track1,
    /// track2 or track3; the search is case-sensitive and the first match wins. That button's first
    /// child Image gets the yellow sprite, and the other two buttons' first children get white.
    /// Every branch sets levelName to Track1.
    /// </summary>
    public void Trackftn()
    {
        currentObj = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        currentobjName = currentObj.name;

        if (currentobjName.Contains("track1")) {

            levelName = "Track1";

			currentObj.transform.GetChild (0).GetComponent< UnityEngine.UI.Image>().sprite = yellowHighlight;

			track2btn.transform.GetChild (0).GetComponent< UnityEngine.UI.Image>().sprite = white;

			track3btn.transform.GetChild (0).GetComponent< UnityEngine.UI.Image>().sprite = white;

        }




        else if (currentobjName.Contains("track2"))
        {

            levelName = "Track1";
			
			currentObj.transform.GetChild (0).GetComponent< UnityEngine.UI.Image>().sprite = yellowHighlight;

			track1btn.transform.GetChild (0).GetComponent< UnityEngine.UI.Image>().sprite = white;

			track3btn.transform.GetChild (0).GetComponent< UnityEngine.UI.Image>().sprite = white;

        }



        else if (currentobjName.Contains("track3"))
        {
            levelName = "Track1";

			currentObj.transform.GetChild (0).GetComponent< UnityEngine.UI.Image>().sprite = yellowHighlight;

			track1btn.transform.GetChild (0).GetComponent< UnityEngine.UI.Image>().sprite = white;

			track2btn.transform.GetChild (0).GetComponent< UnityEngine.UI.Image>().sprite = white;

        }



    }


    /// <summary>
    /// Track page shown, kept from 1 to 3 by NextTracks; Start, gotoTrackSelection and back() reset
    /// it to 1.
    /// </summary>
    int trackcounter = 1;

    /// <summary>
    /// Advances the page and wraps after 3: from 3 the counter becomes 4, then 1.
    /// </summary>
    public void NextTracks()
    {
        trackcounter = trackcounter + 1;

        if (trackcounter > 3)
        {
            trackcounter = 1;
        }

        if (trackcounter == 2)
        {
            levelName = "Track1";
        }
        else if (trackcounter == 3)
        {
            levelName = "Track1";
        }


    }


    /// <summary>
    /// Steps the page back; at 1 it hides the previous arrow, and at 2 it shows the next arrow.
    /// Nothing wraps below 1, so from 1 the counter reaches 0 and neither branch runs.
    /// </summary>
    public void backTracks()
    {
        trackcounter = trackcounter - 1;



        if (trackcounter == 1)
        {
            previous_trackbtn.SetActive(false);

            levelName = "Track1";
        }
        else if (trackcounter == 2)
        {
            next_trackbtn.SetActive(true);

            levelName = "Track1";
        }
    }

    
    public void Track1()
    {

        levelName = "Track1";

    }



    public void Track2()
    {

        levelName = "Track1";

    }



    public void Track3()
    {

        levelName = "Track1";

    }




	 /// <summary>
	 /// Level 1 is always open: this enables Start, shows only its description and saves Mission 1,
	 /// the key that names the chosen level.
	 /// </summary>
	 public void Level1 ()
    {
		startBtn.SetActive(true);

        disableStartbtn.SetActive(false);

		PlayerPrefs.SetInt("Mission", 1);
        PlayerPrefs.Save();

        text_level1.SetActive (true);
		text_level2.SetActive (false);
		text_level3.SetActive (false);
		text_level4.SetActive (false);
		text_level5.SetActive (false);
		text_level6.SetActive (false);
       

    }
	
	 /// <summary>
	 /// Levels 2 to 6 follow one pattern. If the previous level's clear key is True, the level is
	 /// unlocked, only its text is shown and its Mission number is saved. Otherwise the lock shows,
	 /// Start is swapped for its greyed copy, and Mission keeps its last value.
	 /// </summary>
	 public void Level2 ()
    {
		if(PlayerPrefs.GetString("Level1Clear") == "True")
		{
            this.startBtn.SetActive(true);

            this.disableStartbtn.SetActive(false);

            lockedLevel2.SetActive(false);

            text_level1.SetActive(false);
			text_level2.SetActive (true);
			text_level3.SetActive (false);
			text_level4.SetActive (false);
			text_level5.SetActive (false);
			text_level6.SetActive (false);
			PlayerPrefs.SetInt("Mission", 2);
            PlayerPrefs.Save();


        }
		else{

            lockedLevel2.SetActive(true);

            startBtn.SetActive(false);

            disableStartbtn.SetActive(true);
        }

	}




	 public void Level3 ()
    {
		if(PlayerPrefs.GetString("Level2Clear") == "True")
		{
            this.startBtn.SetActive(true);

            this.disableStartbtn.SetActive(false);

            lockedLevel3.SetActive(false);

            text_level1.SetActive(false);
			text_level2.SetActive (false);
			text_level3.SetActive (true);
			text_level4.SetActive (false);
			text_level5.SetActive (false);
			text_level6.SetActive (false);
			PlayerPrefs.SetInt("Mission", 3);
            PlayerPrefs.Save();


        }
		else{

            lockedLevel3.SetActive(true);
			startBtn.SetActive(false);

            disableStartbtn.SetActive(true);
        }
		
		
		
		
	}

	 public void Level4 ()
    {
		if(PlayerPrefs.GetString("Level3Clear") == "True")
		{

            this.startBtn.SetActive(true);

            lockedLevel4.SetActive(false);

            this.disableStartbtn.SetActive(false);
			PlayerPrefs.SetInt("Mission", 4);
            PlayerPrefs.Save();


			text_level1.SetActive(false);
			text_level2.SetActive (false);
			text_level3.SetActive (false);
			text_level4.SetActive (true);
			text_level5.SetActive (false);
			text_level6.SetActive (false);
		}
		else{


            this.lockedLevel4.SetActive(true);

            this.startBtn.SetActive(false);

            this.disableStartbtn.SetActive(true);

        }
		
	}


	 public void Level5 ()
    {
		if(PlayerPrefs.GetString("Level4Clear") == "True")
		{
            this.lockedLevel5.SetActive(false);

            this.startBtn.SetActive(true);

            this.disableStartbtn.SetActive(false);

			text_level1.SetActive(false);
			text_level2.SetActive (false);
			text_level3.SetActive (false);
			text_level4.SetActive (false);
			text_level5.SetActive (true);
			text_level6.SetActive (false);
			PlayerPrefs.SetInt("Mission", 5);
            PlayerPrefs.Save();


        }
		else{

			this.lockedLevel5.SetActive(true);

            this.startBtn.SetActive(false);

            this.disableStartbtn.SetActive(true);
        }
		
		
		
		
	}
	
		 public void Level6 ()
    {
		if(PlayerPrefs.GetString("Level5Clear") == "True")
		{
            lockedLevel6.SetActive(false);

            this.startBtn.SetActive(true);

            this.disableStartbtn.SetActive(false);

			text_level1.SetActive(false);
			text_level2.SetActive (false);
			text_level3.SetActive (false);
			text_level4.SetActive (false);
			text_level5.SetActive (false);
			text_level6.SetActive (true);
			PlayerPrefs.SetInt("Mission", 6);
            PlayerPrefs.Save();


        }
		else{

			lockedLevel6.SetActive(true);

            this.startBtn.SetActive(false);

            this.disableStartbtn.SetActive(true);
        }
		
		
		
		
	}
	





    /// <summary>
    /// Shows the free blue jeep: its spec card, no price, and Next instead of Buy. GameObject.Find
    /// returns only active objects, so each call hides at most one active SkidSmoke. flares.timer
    /// is set to 10, and the jeep's parent AudioSource plays when SoundOn is True.
    /// </summary>
    public void MoveCar1()
    {
        car1specs.SetActive(true);

        pricetag.SetActive(false);

        carPrice.text = string.Empty;

        car2specs.SetActive(false);

        car3specs.SetActive(false);

        car4specs.SetActive(false);
        
        blueJeep.SetActive(true);

        redJeep.SetActive(false);

        greenJeep.SetActive(false);

        greyJeep.SetActive(false);

        if (GameObject.Find("SkidSmoke"))
        {
            GameObject.Find("SkidSmoke").SetActive(false);
        }

        buyBtn.SetActive(false);

        nextbtn.SetActive(true);

        carNum = 1;

        flares.timer = 10f;

        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            blueJeep.transform.parent.audio.enabled = true;

            blueJeep.transform.parent.audio.Play();
        }
    }

    /// <summary>
    /// Shows the red jeep priced at $10000, the label buy() parses; Buy or Next is chosen from
    /// car2purchased, so an owned car skips the purchase.
    /// </summary>
    public void MoveCar2()
    {
        car2specs.SetActive(true);

        pricetag.SetActive(true);

        carPrice.text = "$10000";

        car3specs.SetActive(false);

        car4specs.SetActive(false);

        car1specs.SetActive(false);

        redJeep.SetActive(true);

        greenJeep.SetActive(false);

        greyJeep.SetActive(false);

        blueJeep.SetActive(false);


        if (GameObject.Find("SkidSmoke"))
        {
            GameObject.Find("SkidSmoke").SetActive(false);
        }

        carNum = 2;

        if (PlayerPrefs.GetString("car2purchased") == "True")
        {
            buyBtn.SetActive(false);
            nextbtn.SetActive(true);

        }

        else
        {
            nextbtn.SetActive(false);

            buyBtn.SetActive(true);

        }

        flares.timer = 10f;

        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            redJeep.transform.parent.audio.enabled = true;

            redJeep.transform.parent.audio.Play();
        }
    }

    /// <summary>
    /// Same flow for the green jeep at $50000, keyed on car3purchased.
    /// </summary>
    public void MoveCar3()
    {
        car3specs.SetActive(true);

        pricetag.SetActive(true);

        carPrice.text = "$50000";

        car1specs.SetActive(false);

        car2specs.SetActive(false);

        car4specs.SetActive(false);

        greenJeep.SetActive(true);

        redJeep.SetActive(false);

        greyJeep.SetActive(false);

        blueJeep.SetActive(false);


        if (GameObject.Find("SkidSmoke"))
        {
            GameObject.Find("SkidSmoke").SetActive(false);
        }

        carNum = 3;

        if (PlayerPrefs.GetString("car3purchased") == "True")
        {
            buyBtn.SetActive(false);

            nextbtn.SetActive(true);

        }

        else
        {
            nextbtn.SetActive(false);

            buyBtn.SetActive(true);

        }

        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            greenJeep.transform.parent.audio.enabled = true;

            greenJeep.transform.parent.audio.Play();
        }
    }

    /// <summary>
    /// Same flow for the grey jeep at $100000, keyed on car4purchased.
    /// </summary>
    public void MoveCar4()
    {
        car4specs.SetActive(true);

        pricetag.SetActive(true);

        carPrice.text = "$100000";

        car1specs.SetActive(false);

        car2specs.SetActive(false);

        car3specs.SetActive(false);

        greyJeep.SetActive(true);

        redJeep.SetActive(false);

        greenJeep.SetActive(false);

        blueJeep.SetActive(false);


        if (GameObject.Find("SkidSmoke"))
        {
            GameObject.Find("SkidSmoke").SetActive(false);
        }

        carNum = 4;

        if (PlayerPrefs.GetString("car4purchased") == "True")
        {
            buyBtn.SetActive(false);

            nextbtn.SetActive(true);

        }

        else
        {
            nextbtn.SetActive(false);

            buyBtn.SetActive(true);

        }

        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            greyJeep.transform.parent.audio.enabled = true;

            greyJeep.transform.parent.audio.Play();
        }
    }
    
    /// <summary>
    /// Undoes the topmost open screen, checked in order: cash store, not-enough-cash panel, level
    /// panel, track panel, mode panel. Returning to the car stage also calls MoveCar1, so the
    /// showroom reopens on car 1. With none of these open, it loads the scene whose build index is
    /// one below this one.
    /// </summary>
    public void back()
    {
        if (!cashStore)
        {
            if (!insufficientCash)
            {
                if (levelselection)
                {
                    levelselection = false;

                    glowindicator.SetActive(true);

                    carSelectionPanel.SetActive(true);

                    carShop.SetActive(true);

                    carSelection = true;

                    MoveCar1();

                    trackcounter = 1;

                    levelPanel.SetActive(false);

                    next_trackbtn.SetActive(true);

                    previous_trackbtn.SetActive(false);
					
					AdsManager.Instance.hideBanner();

                }

                else if (trackSelection)
                {
                    trackSelection = false;

                    envPanel.SetActive(false);

                    OpenModeSelectftn();
                    // The banner is shown unless bundlePurchased holds exactly the lowercase
                    // string true.
                    if(!PlayerPrefs.GetString("bundlePurchased").Equals("true")){
                        AdsManager.Instance.showBanner();
                    }
                }

                else if (modeSelect)
                {
                    glowindicator.SetActive(true);

                    carSelectionPanel.SetActive(true);

                    carShop.SetActive(true);

                    carSelection = true;

                    MoveCar1();

                    closeModePanelftn();

                }

                else
                {

                    carSelection = !carSelection;

                    // Loads by build index, so this relies on the scene to return to sitting
                    // directly before this one in the build order.
                    Application.LoadLevel(Application.loadedLevel - 1);
                }

            
            }
            else
            {
                CancelInsufficientPanel();
            }


        }
        else
        {
            closeCashStoreFtn();
        }
        
    }


    private void showBannerBottom1()
    {

    
    }

	/// <summary>
	/// Same body as MoveCar1; Start calls this one when carnum reads 0.
	/// </summary>
	private void moveCar1_Default()
    {
        car1specs.SetActive(true);

        pricetag.SetActive(false);

        carPrice.text = string.Empty;

        car2specs.SetActive(false);

        car3specs.SetActive(false);

        car4specs.SetActive(false);
        
        blueJeep.SetActive(true);

        redJeep.SetActive(false);

        greenJeep.SetActive(false);

        greyJeep.SetActive(false);

        if (GameObject.Find("SkidSmoke"))
        {
            GameObject.Find("SkidSmoke").SetActive(false);
        }

        buyBtn.SetActive(false);

        nextbtn.SetActive(true);

        carNum = 1;

        flares.timer = 10f;

        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            blueJeep.transform.parent.audio.enabled = true;

            blueJeep.transform.parent.audio.Play();
        }
    }


    /// <summary>
    /// Switches from the car stage to the mode panel and hides the glow; back() with modeSelect set
    /// reverses it.
    /// </summary>
    public void OpenModeSelectftn()
    {
        carSelection = false;
        carSelectionPanel.SetActive(false);

        carShop.SetActive(false);

        modeSelect = true;

        selectmodePanel.SetActive(true);
        Invoke("showBannerBottom1", 0.2f);

        glowindicator.SetActive(false);

    }



    public void closeModePanelftn()
    {
        modeSelect = false;

        selectmodePanel.SetActive(false);
    }


    /// <summary>
    /// Saves the mode from the pressed button's name. A name containing career sets careerMode True
    /// and championMode False; champion does the reverse. A name with neither saves nothing, and
    /// one with both takes career.
    /// </summary>
    public void ModeSelectionfunx()

    {



        currentbtn = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name;



        if (currentbtn.Contains("career"))
        {
            PlayerPrefs.SetString("careerMode", "True");

            PlayerPrefs.SetString("championMode", "False");

            PlayerPrefs.Save();

        }



        else if (currentbtn.Contains("champion"))
        {
            PlayerPrefs.SetString("careerMode", "False");

            PlayerPrefs.SetString("championMode", "True");

            PlayerPrefs.Save();

        }

    }
    /// <summary>
    /// Plays the click sound at 0.3 volume scale on this object's AudioSource, only when SoundOn is
    /// exactly True.
    /// </summary>
    public void ButtonClickfunx()
    {
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            audio.PlayOneShot(buttonClick, 0.3f);
        }
    }


}
