/*
 * Handles trigger contacts for player and opponent cars, with behaviour chosen by the Mission
 * integer preference. Mission 2 shows lap text, mission 3 eliminates cars on repeated lap-trigger
 * entries, and mission 4 collects flags. The counters and flag bools are static, so every instance
 * on every car shares them. Entering a trigger changes state, and OnTriggerExit re-arms the
 * per-instance isCollide latches and clears the shared col latches, so the same trigger can count
 * again. Failure paths go through SimpleGUI, then freeze time with a delayed fail call.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class collider1 : MonoBehaviour {

	public GameObject FlagCollected;
	/// <summary>
	/// Shared by all cars: in mission 3, counter counts Lap1 entries and counter2 counts Lap2
	/// entries by the player and every opponent together.
	/// </summary>
	public static int counter = 0;
	public static int counter2 = 0;
	public static int counter3 = 0;
	public static int counter4 = 0;
	/// <summary>
	/// PlayerFlagCounter is the number of flags the player has picked up in mission 4, and Update
	/// shows it in the flags label.
	/// </summary>
	public static int PlayerFlagCounter = 0;
	public static int PlayerFlagCounter1 = 0;
	public static int PlayerFlagCounter2 = 0;
	public static int PlayerFlagCounter3 = 0;
	public static int PlayerFlagCounter4 = 0;
	public static int PlayerFlagCounter5 = 0;
	public static int PlayerFlagCounter6 = 0;
	/// <summary>
	/// Per-flag latches shared across instances: set when the player takes a flag and cleared when
	/// the player leaves that flag's trigger, so one pass counts once.
	/// </summary>
	public static bool col1;
	public static bool col2;
	public static bool col3;
	public static bool col4;
	public static bool col5;
	public static bool col6;
	public static bool col7;
	public GameObject LapText;
	/// <summary>
	/// Per-instance latches, so one pass through Lap1 or Lap2 counts once; set false on entry and
	/// set true again on exit.
	/// </summary>
	private bool isCollide = true;
	private bool isCollide2 = true;
	private bool isCollide3 = true;
	public static collider1 instance;
	public Text flags;

	// Use this for initialization
	void Start () {

		// Because these fields are static, each instance's Start resets the values for all cars,
		// not just its own.
		col1 = false;
		col2 = false;
		col3 = false;
		col4 = false;
		col5 = false;
		col6 = false;
		col7 = false;
		PlayerFlagCounter = 0;
		PlayerFlagCounter1 = 0;
		PlayerFlagCounter2 = 0;
		PlayerFlagCounter3 = 0;
		PlayerFlagCounter4 = 0;
		PlayerFlagCounter5 = 0;
		PlayerFlagCounter6 = 0;
		counter = 0;
		counter2 = 0;
		counter3 = 0;
		counter4 = 0;
	}
	void Update()
	{
		// Refreshes the flag label every frame in mission 4 only; flags must be assigned there, or
		// this throws.
		if (PlayerPrefs.GetInt ("Mission") == 4) {
			flags.text = PlayerFlagCounter.ToString();	
		}

	}
	
	void OnTriggerEnter(Collider other) {
		// Mission 2 only shows the lap text for three seconds when the player crosses Lap1 or
		// Lap2; nothing is counted.
		if (PlayerPrefs.GetInt ("Mission") == 2) {
			if (other.gameObject.tag == "Lap1" && this.gameObject.tag == "playerControl") {
				StartCoroutine("show");
			}
			if (other.gameObject.tag == "Lap2" && this.gameObject.tag == "playerControl") {
				StartCoroutine("show");
				
			}
		}
		if (PlayerPrefs.GetInt ("Mission") == 3) {
			// In mission 3, the shared counter reaching exactly 3 fails the level for the player
			// or removes an opponent. For example, two earlier entries by any cars plus this one
			// make 3. Later entries push it past 3 and trigger nothing.
			if (other.gameObject.tag == "Lap1" && isCollide) {
				if(this.gameObject.tag == "playerControl")			
				{		
					isCollide = false;
					counter++;
					if(counter == 3)
					{
						SimpleGUI.instance.LevelFail();
						// Delayed two seconds, so the game keeps running that long after LevelFail
						// before time stops.
						Invoke("fail",2f);
					}
				}
				else if(this.gameObject.tag == "Opponent")
				{
					isCollide = false;
					counter++;
					if(counter == 3)
					{
						this.gameObject.SetActive(false);
						SimpleGUI.instance.StartCoroutine("EliminateText1");
						// totalplayers drops once for each removal, since the counter equals 3 on
						// only one entry.
						SimpleGUI.totalplayers = SimpleGUI.totalplayers - 1;
					}
				}
			}
			if (other.gameObject.tag == "Lap2" && isCollide2) {
				if(this.gameObject.tag == "playerControl")			
				{		
					isCollide2 = false;
					counter2++;
					// Lap2 uses its own shared counter2 and acts at a count of 2 instead of 3.
					if(counter2 == 2)
					{
						SimpleGUI.instance.LevelFail();
						Invoke("fail",2f);
					}
				}
				else if(this.gameObject.tag == "Opponent")
				{
					isCollide2 = false;
					counter2++;
					if(counter2 == 2)
					{
						this.gameObject.SetActive(false);
						SimpleGUI.instance.StartCoroutine("EliminateText1");
						SimpleGUI.totalplayers = SimpleGUI.totalplayers - 1;
						// An opponent removed at Lap2 also completes the level after 0.3 s, and
						// time is frozen at 2 s.
						Invoke("complete",0.3f);
						Invoke("fail",2f);
					}
				}
			}
			
		}
		if (PlayerPrefs.GetInt ("Mission") == 4) {
			// Flag1 to Flag7 all follow this pattern. The player takes a flag at most once per
			// entry, counting and hiding it. An opponent touching a flag hides it and disables its
			// BoxCollider, so the player can no longer take it.
			if (other.gameObject.tag == "Flag1") {
				if (this.gameObject.tag == "playerControl"  && !col1)	
				{
					col1 = true;
					PlayerFlagCounter ++;
					StartCoroutine("showFlag");
					other.gameObject.SetActive(false);
					// Components stay reachable on a deactivated object, but the flag must have a
					// SpriteRenderer or this line throws.
					other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
				}
				if (this.gameObject.tag == "Opponent")			
				{	
					other.transform.gameObject.SetActive(false);
					other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
					// Only the opponent branch disables the BoxCollider; the player branch relies
					// on SetActive(false).
					other.gameObject.GetComponent<BoxCollider>().enabled = false;
				}
			}
			if (other.gameObject.tag == "Flag2") {
				if (this.gameObject.tag == "playerControl" && !col2)	
				{
					col2 = true;
					PlayerFlagCounter ++;
					StartCoroutine("showFlag");
					other.gameObject.SetActive(false);
					other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
				}
				if (this.gameObject.tag == "Opponent")			
				{	
					other.transform.gameObject.SetActive(false);
					other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
					other.gameObject.GetComponent<BoxCollider>().enabled = false;
				}
			}
			if (other.gameObject.tag == "Flag3") {
				if (this.gameObject.tag == "playerControl" && !col3)	
				{
					col3 = true;
					PlayerFlagCounter ++;
					StartCoroutine("showFlag");
					other.gameObject.SetActive(false);
					other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
				}
				if (this.gameObject.tag == "Opponent")			
				{	
					other.transform.gameObject.SetActive(false);
					other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
					other.gameObject.GetComponent<BoxCollider>().enabled = false;
				}
			}
			if (other.gameObject.tag == "Flag4") {
				if (this.gameObject.tag == "playerControl" && !col4)	
				{
					col4 = true;
					PlayerFlagCounter ++;
					StartCoroutine("showFlag");
					other.gameObject.SetActive(false);
					other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
				}
				if (this.gameObject.tag == "Opponent")			
				{	
					other.transform.gameObject.SetActive(false);
					other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
					other.gameObject.GetComponent<BoxCollider>().enabled = false;
				}
				
			}
			if (other.gameObject.tag == "Flag5") {
				if (this.gameObject.tag == "playerControl" && !col5)	
				{
					col5 = true;
					PlayerFlagCounter ++;
					StartCoroutine("showFlag");
					other.gameObject.SetActive(false);
					other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
				}
				if (this.gameObject.tag == "Opponent")			
				{	
					other.transform.gameObject.SetActive(false);
					other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
					other.gameObject.GetComponent<BoxCollider>().enabled = false;
				}
			}
			if (other.gameObject.tag == "Flag6") {
				if (this.gameObject.tag == "playerControl" && !col6)	
				{
					col6 = true;
					PlayerFlagCounter ++;
					StartCoroutine("showFlag");
					other.gameObject.SetActive(false);
					other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
				}
				if (this.gameObject.tag == "Opponent")			
				{	
					other.transform.gameObject.SetActive(false);
					other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
					other.gameObject.GetComponent<BoxCollider>().enabled = false;
				}
			}
			if (other.gameObject.tag == "Flag7") {
				if (this.gameObject.tag == "playerControl" && !col7)	
				{
					col7 = true;
					PlayerFlagCounter ++;
					StartCoroutine("showFlag");
					other.gameObject.SetActive(false);
					other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
				}
				if (this.gameObject.tag == "Opponent")			
				{	
					other.transform.gameObject.SetActive(false);
					other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
					other.gameObject.GetComponent<BoxCollider>().enabled = false;
				}
			}
		}
	}

	/// <summary>
	/// Resets the shared lap counters for all cars; it leaves the isCollide latches unchanged.
	/// </summary>
	public void zero()
	{
		counter = 0;
		counter2 = 0;
		counter3 = 0;
		counter4 = 0;
	}

	/// <summary>
	/// Zeros every shared flag counter but leaves the col latches as they are.
	/// </summary>
	public void playerCounterZero()
	{
		PlayerFlagCounter = 0;
		PlayerFlagCounter1 = 0;
		PlayerFlagCounter2 = 0;
		PlayerFlagCounter3 = 0;
		PlayerFlagCounter4 = 0;
		PlayerFlagCounter5 = 0;
		PlayerFlagCounter6 = 0;
	}



	/// <summary>
	/// Re-arms the lap latch when a player or opponent leaves Lap1 or Lap2, and clears the matching
	/// flag latch when leaving a flag trigger.
	/// </summary>
	void OnTriggerExit(Collider c) {

		if (c.gameObject.tag == "Lap1") {
			if (this.gameObject.tag == "playerControl") {
				rearmLap1 ();
			}
			if (this.gameObject.tag == "Opponent") {
				rearmLap1 ();
			}	
		}
		if (c.gameObject.tag == "Lap2") {
			if (this.gameObject.tag == "playerControl") {
				rearmLap2 ();
			}
			if (this.gameObject.tag == "Opponent") {
				rearmLap2 ();
			}
		}
		if (c.gameObject.tag == "Lap3")
		{
			if (c.gameObject.tag == "playerControl") {
				rearmLap3 ();
			}
			if (c.gameObject.tag == "Opponent") {
				rearmLap3 ();
			}
		}
		if (c.gameObject.tag == "Flag1") {
			col1 = false;
		}
		if (c.gameObject.tag == "Flag2") {
			col2 = false;
		}
		if (c.gameObject.tag == "Flag3") {
			col3 = false;
		}
		if (c.gameObject.tag == "Flag4") {
			col4 = false;
		}
		if (c.gameObject.tag == "Flag5") {
			col5 = false;
		}
		if (c.gameObject.tag == "Flag6") {
			col6 = false;
		}
		if (c.gameObject.tag == "Flag7") {
			col7 = false;
		}
	}
	private void rearmLap1()
	{
		isCollide = true;
	}
	private void rearmLap2()
	{
		isCollide2 = true;
	}
	private void rearmLap3()
	{
		isCollide3 = true;
	}
	/// <summary>
	/// With time at 0, scaled timers also stop, so pending WaitForSeconds hides and Invoke calls
	/// wait until the time scale is raised again.
	/// </summary>
	private void fail()
	{
		Time.timeScale = 0f;
	}
	/// <summary>
	/// Started by its string name, so renaming this method breaks the StartCoroutine calls in
	/// OnTriggerEnter.
	/// </summary>
	IEnumerator show()
	{
		LapText.SetActive (true);
		yield return new WaitForSeconds (3f);	
		LapText.SetActive (false);
	}
	IEnumerator showFlag()
	{
		FlagCollected.SetActive (true);
		yield return new WaitForSeconds (3f);
		FlagCollected.SetActive (false);
	}

	/// <summary>
	/// Adds the cash effect, moves the saved Mission to 4 and marks Level3Clear, saving after each
	/// write. It runs at 0.3 s, before the 2 s fail call freezes time.
	/// </summary>
	void complete()
	{
		SimpleGUI.instance.CashEffect ();
		PlayerPrefs.SetInt ("Mission", 4);
		PlayerPrefs.Save ();
		PlayerPrefs.SetString ("Level3Clear", "True");
		PlayerPrefs.Save ();
	}




}
