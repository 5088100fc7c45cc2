// The start: does the engine's part for the game's scripts. It builds the three scenes in code from
// the project's own classes, in build order, loads one and plays it on typed commands (see README).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Runs the game's scripts from a console. Main starts one of three scenes and passes each typed
/// line to Run. Run turns a line into simulated input, trigger or collision messages, a button
/// click, or a printout, and then usually plays one frame through Engine. Each scene is registered
/// once with a builder method. A builder creates the cameras, player, opponents, checkpoints and UI
/// objects in code, wires their script fields, fills every still-empty inspector field with a
/// placeholder through Fill, and hides what a fresh scene starts without. Named is the shared name
/// lookup, so Click, Hide and the commands all resolve to the same object.
/// </summary>
public static class Example
{
	/// <summary>
	/// Limits scene registration to the first Start, so a later Start only sets the platform and
	/// loads a scene.
	/// </summary>
	static bool registered;

	public static void Main(string[] args)
	{
		// With no arguments it loads CarSelection on Android; a second argument picks another
		// RuntimePlatform member by name.
		Start(args.Length > 0 ? args[0] : "CarSelection", args.Length > 1 ? args[1] : "Android");
		string line;
		// Commands run until standard input ends and ReadLine returns null.
		while ((line = Console.ReadLine()) != null)
		{
			Run(line);
		}
	}

	public static void Start(string scene, string platform = "Android")
	{
		if (!registered)
		{
			Engine.AddScene("splash", () => Make("Splash").AddComponent<splash>());
			Engine.AddScene("CarSelection", BuildCarSelection);
			Engine.AddScene("Track1", BuildTrack1);
			registered = true;
		}
		// Enum.Parse is case-sensitive here and throws on a name that RuntimePlatform lacks.
		Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), platform);
		// Loading goes through Run, so the scene also gets its first frame.
		Run("load " + scene);
	}

	/// <summary>Runs one typed command; all but axis, wait, show and prefs play a frame after it.</summary>
	public static void Run(string line)
	{
		// Runs of spaces collapse, and a blank line does nothing.
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
		{
			return;
		}
		// n holds each word after the command as a number, or NaN where it doesn't parse, so n[0]
		// lines up with w[1]; "rotate jeep 0 90 0" gives n = {NaN, 0, 90, 0}.
		float[] n = w.Skip(1).Select(s => { float f; return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : float.NaN; }).ToArray();
		// The first argument is tried as an object name, preferring an active object, then as a
		// tag; target is null when neither matches.
		GameObject target = w.Length > 1 ? Named(w[1]) ?? GameObject.FindWithTag(w[1]) : null;
		KeyCode key;
		// The case key pairs the command with its argument count, so "touch 120 300" becomes
		// "touch/2", and a wrong count falls through to unknown command.
		switch (w[0] + "/" + (w.Length - 1))
		{
			case "load/1":
				Engine.Load(w[1]);
				break;
			case "click/1":
			case "click/2":
				Click(w[1], w.Length > 2 ? w[2] : null);
				break;
			case "key/1":
				// An unknown key name is reported, and Run returns before any frame.
				if (!Enum.TryParse(w[1], out key))
				{
					Console.WriteLine("unknown key: " + w[1]);
					return;
				}
				Input.keysDown.Add(key);
				break;
			case "touch/2":
				// n[0] and n[1] are the touch's screen x and y.
				Input.touches.Add(new Touch { position = new Vector2(n[0], n[1]), phase = TouchPhase.Began });
				break;
			case "mouse/1":
				// The button is the number's integer part, 0 for "mouse 0".
				Input.mouseDown.Add((int)n[0]);
				break;
			// The axis value stays set for later frames, so a following wait drives with it.
			case "axis/2":
				Input.axes[w[1]] = n[1];
				return;
			case "wait/1":
				Engine.Run(n[0]);
				return;
			case "enter/2":
			case "exit/2":
				// The second argument is a tag, and the tagged object needs a Collider because
				// that collider is what the trigger handlers receive.
				GameObject other = GameObject.FindWithTag(w[2]);
				if (target == null || other == null || other.GetComponent<Collider>() == null)
				{
					// Names whichever lookup failed, checking the target first.
					Console.WriteLine("unknown object: " + (target == null ? w[1] : w[2]));
					return;
				}
				target.SendMessage(w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
				break;
			case "hit/1":
				if (target == null)
				{
					Console.WriteLine("unknown object: " + w[1]);
					return;
				}
				// Contact lasts one frame: enter, a frame, exit, then the frame that most commands
				// get.
				target.SendMessage("OnCollisionEnter", new Collision(), SendMessageOptions.DontRequireReceiver);
				Engine.Frame();
				target.SendMessage("OnCollisionExit", new Collision(), SendMessageOptions.DontRequireReceiver);
				break;
			case "rotate/4":
				if (target == null)
				{
					Console.WriteLine("unknown object: " + w[1]);
					return;
				}
				// The angles are n[1] to n[3], because n[0] stands for the object name.
				target.transform.eulerAngles = new Vector3(n[1], n[2], n[3]);
				break;
			case "show/0":
				Show();
				return;
			case "prefs/0":
				// Sorting by key keeps the listing independent of the store's order.
				foreach (var p in PlayerPrefs.All.OrderBy(p => p.Key))
				{
					Console.WriteLine(p.Key + " = " + p.Value);
				}
				return;
			default:
				Console.WriteLine("unknown command: " + line);
				return;
		}
		Engine.Frame();
	}

	/// <summary>The button becomes the selected object, then the method runs on the scene's component that has it.</summary>
	static void Click(string method, string button)
	{
		// Without a button name, the selected object is left as it was.
		if (button != null)
		{
			if (Named(button) == null)
			{
				Console.WriteLine("unknown object: " + button);
				return;
			}
			EventSystem.current.currentSelectedGameObject = Named(button);
		}
		// Ordering on !activeInHierarchy puts active objects first, so a matching component on an
		// active object wins over one on an inactive object.
		foreach (GameObject o in Engine.objects.OrderBy(o => !o.activeInHierarchy).ToArray())
		{
			foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour>())
			{
				// Only public, parameterless instance methods match, so a method that takes
				// arguments is never found.
				MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
				// Methods declared on MonoBehaviour or its bases are skipped, so only methods from
				// the game's own script classes can be clicked.
				if (m != null && m.DeclaringType != typeof(MonoBehaviour) && typeof(MonoBehaviour).IsAssignableFrom(m.DeclaringType))
				{
					try
					{
						m.Invoke(b, null);
					}
					catch (TargetInvocationException e)
					{
						// An exception from the clicked method is kept in Engine.exceptions and
						// printed; the click still ends here, and Run still plays its frame.
						Engine.exceptions.Add(e.InnerException);
						Console.WriteLine(e.InnerException);
					}
					return;
				}
			}
		}
		// Reached when no component on any object has the method.
		Console.WriteLine("unknown method: " + method);
	}

	static void Show()
	{
		GameObject[] active = Engine.objects.Where(o => o.activeInHierarchy).ToArray();
		// One status line, then the active object names, the text of each active Text, and one
		// line per texture recorded by GUI.DrawTexture.
		Console.WriteLine("scene " + Application.loadedLevelName + ", time scale " + Time.timeScale + ", volume " + AudioListener.volume);
		Console.WriteLine("active: " + string.Join(", ", active.Select(o => o.name)));
		foreach (GameObject o in active.Where(o => o.GetComponent<Text>() != null))
		{
			Console.WriteLine(o.name + ": " + o.GetComponent<Text>().text);
		}
		foreach (Color c in GUI.drawn)
		{
			Console.WriteLine("screen covered by " + c);
		}
	}

	public static GameObject Named(string name)
	{
		// Returns null when no object has the name; among objects sharing a name, an active one
		// comes first.
		return Engine.objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();
	}

	static GameObject Make(string name, string tag = "Untagged", GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		// Every object gets a tag, "Untagged" by default, since the scripts and the commands look
		// objects up by tag.
		o.tag = tag;
		if (parent != null)
		{
			o.transform.parent = parent.transform;
		}
		return o;
	}

	static GameObject Make<T>(string name, string tag = "Untagged", GameObject parent = null) where T : Component, new()
	{
		GameObject o = Make(name, tag, parent);
		o.AddComponent<T>();
		return o;
	}

	/// <summary>Every inspector field still empty gets a blank placeholder named after the field.</summary>
	static T Fill<T>(T script) where T : Component
	{
		// Only fields the inspector would show count: public ones, and private ones marked
		// SerializeField.
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
		{
			// A field set before Fill is kept, and value-type fields box to non-null, so they are
			// always skipped.
			if ((!f.IsPublic && !f.IsDefined(typeof(SerializeField))) || f.GetValue(script) != null)
			{
				continue;
			}
			if (f.FieldType == typeof(GameObject))
			{
				// Each placeholder is a new scene object named after the field, so Named and Hide
				// can later find it by the field's name.
				f.SetValue(script, Make(f.Name));
			}
			else if (f.FieldType == typeof(Transform))
			{
				f.SetValue(script, Make(f.Name).transform);
			}
			else if (typeof(Component).IsAssignableFrom(f.FieldType))
			{
				f.SetValue(script, Make(f.Name).AddComponent(f.FieldType));
			}
			else if (typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) && f.FieldType.GetConstructor(Type.EmptyTypes) != null)
			{
				// Other assets are created only when they have a parameterless constructor;
				// arrays, strings and assets without such a constructor, such as Texture2D, stay
				// null.
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
				asset.name = f.Name;
				f.SetValue(script, asset);
			}
		}
		return script;
	}

	static void Hide(params string[] names)
	{
		foreach (string name in names)
		{
			// Each name must already exist, so a builder calls Hide only after Fill has made the
			// objects.
			Named(name).SetActive(false);
		}
	}

	static void BuildCarSelection()
	{
		Make<Camera>("Main Camera", "MainCamera").AddComponent<AudioSource>();
		CarSelection menu = Make<CarSelection>("CarSelection").GetComponent<CarSelection>();
		menu.gameObject.AddComponent<AudioSource>();
		GameObject showroom = Make<AudioSource>("Showroom");
		menu.blueJeep = Make("blueJeep", "Untagged", showroom);
		menu.redJeep = Make("redJeep", "Untagged", showroom);
		menu.greenJeep = Make("greenJeep", "Untagged", showroom);
		menu.greyJeep = Make("greyJeep", "Untagged", showroom);
		menu.track1btn = Make("track1btn");
		menu.track2btn = Make("track2btn");
		menu.track3btn = Make("track3btn");
		foreach (GameObject button in new[] { menu.track1btn, menu.track2btn, menu.track3btn })
		{
			// Each track button gets its own child named Highlight; because three objects share
			// that name, Named("Highlight") reaches only one of them.
			Make<Image>("Highlight", "Untagged", button);
		}
		// Runs after the hand-wired fields so those are kept, and creates the panels that the
		// lines below use.
		Fill(menu);
		// selectmodePanel was not set by hand, so it exists only as Fill's placeholder.
		GameObject modes = menu.selectmodePanel;
		Make("careerBtn", "Untagged", modes);
		Make("championBtn", "Untagged", modes);
		Hide("loadingPanel", "selectmodePanel", "envPanel", "levelPanel", "insufficientCashPanel", "cashStorePanel",
			"progress_bar", "lockedLevel2", "lockedLevel3", "lockedLevel4", "lockedLevel5", "lockedLevel6", "previous_trackbtn");

		flares showpiece = Make<flares>("Flares").GetComponent<flares>();
		showpiece.flarer = Make<LensFlare>("flarer");
		showpiece.flarel = Make<LensFlare>("flarel");

		adInitialize ads = Make<adInitialize>("Ads").GetComponent<adInitialize>();
		foreach (string id in new[] { "BannerId", "InterstitialId", "unityid", "heyzappid", "admobRewardedVideo", "AppLovin_sdk_Key",
			"adcolonyZoneID", "adcolonyAppID", "smallNativeID", "mediumNativeID", "largeNativeID" })
		{
			typeof(adInitialize).GetField(id, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(ads, "test-" + id);
		}
		Make<rewardedVideo>("RewardedVideo");
		GameObject vast = Make<CallAdManager>("ExperienceAds");
		vast.AddComponent<experianceAds>().myObj = vast.GetComponent<CallAdManager>();
	}

	static void BuildTrack1()
	{
		GameObject camera = Make<Camera>("Main Camera", "MainCamera");
		camera.AddComponent<SmoothFollowCSharp>();
		// The views are children of the camera; index 0, ChaseView, is the one CameraControl
		// starts on.
		GameObject[] views = { Make("ChaseView", "Untagged", camera), Make("HoodView", "Untagged", camera), Make("TopView", "Untagged", camera) };
		camera.AddComponent<CameraControl>().views = views;
		// Leaves one view shown, as CameraControl.Next expects when it hides the current view and
		// shows the next.
		Hide("HoodView", "TopView");
		camera.AddComponent<shakerJS>();
		camera.AddComponent<MotionBlur>();
		camera.AddComponent<Animation>();
		// MapCamera is untagged, so Camera.main finds only the main camera.
		GameObject map = Make<Camera>("MapCamera");
		map.AddComponent<SmoothFollowCSharp>();
		Make<CarMain>("Main");

		// CarMain.Reset finds the jeep by the playerControl tag.
		GameObject jeep = Make<Rigidbody>("jeep", "playerControl");
		jeep.AddComponent<CarControl>().enabled = false;
		jeep.AddComponent<frictionEffect>();
		// collider1 is filled before the opponents are made, because Opponent copies its
		// FlagCollected, LapText and flags.
		collider1 laps = Fill(jeep.AddComponent<collider1>());
		DistanceCalculate lead = Fill(jeep.AddComponent<DistanceCalculate>());
		Fill(jeep.AddComponent<Rotatewheels>());
		Make<AudioSource>("Audio", "Untagged", jeep);
		GameObject body = Make<MeshRenderer>("carBody", "Untagged", jeep);
		body.renderer.materials = new Material[6];

		Transform[] waypoints = new Transform[4];
		for (int i = 0; i < waypoints.Length; i++)
		{
			waypoints[i] = Make("Waypoint" + (i + 1)).transform;
			// The four waypoints form a loop: (0,0,200), (200,0,200), (200,0,-50), (0,0,-50).
			waypoints[i].position = new Vector3(i == 1 || i == 2 ? 200 : 0, 0, i < 2 ? 200 : -50);
		}
		// One opponent of each script type, placed at x = -4 and x = 4.
		AI_Script[] opponents = { Opponent<AI_Script1>("Opponent1", -4, waypoints, laps), Opponent<AI_Script>("Opponent2", 4, waypoints, laps) };
		lead.opponent = opponents[0].transform;

		// Six CheckPoint-tagged boxes, so the sixth checkpoint that frictionEffect and AI_Script
		// count to can be reached.
		for (int i = 1; i <= 6; i++)
		{
			Make<BoxCollider>("CheckPoint" + i, "CheckPoint");
		}
		Make<BoxCollider>("Lap1", "Lap1");
		Make<BoxCollider>("Lap2", "Lap2");

		SimpleGUI gui = Make<SimpleGUI>("GUI").GetComponent<SimpleGUI>();
		gui.jeep = jeep;
		gui.carBody = body;
		gui.MapCamera = map;
		gui.OpponentJeep = opponents[1].gameObject;
		// allCars and AIScript1 hold the AI_Script1 opponent, whose object is in OpponentCars2;
		// allCars2 and AIScript hold the AI_Script one, whose object is in OpponentCars.
		gui.allCars = new[] { (AI_Script1)opponents[0] };
		gui.allCars2 = new[] { opponents[1] };
		gui.carObjects = new[] { opponents[0].gameObject, opponents[1].gameObject };
		gui.OpponentCars2 = new[] { opponents[0].gameObject };
		gui.AIScript1 = gui.allCars;
		gui.OpponentCars = new[] { opponents[1].gameObject };
		gui.AIScript = gui.allCars2;
		gui.redLights = new GameObject[3];
		for (int i = 0; i < gui.redLights.Length; i++)
		{
			gui.redLights[i] = Make<Image>("RedLight" + (i + 1));
		}
		gui.mats = new Material[6];
		for (int i = 0; i < gui.mats.Length; i++)
		{
			gui.mats[i] = new Material { name = "mat" + i };
		}
		gui.bgMusic = Make<AudioSource>("bgMusic").transform;
		gui.bgMusic.gameObject.AddComponent<BGMusicManager>();
		gui.faketimer = 60;
		gui.Flag1 = Make("Flag1", "Flag1");
		gui.Flag2 = Make("Flag2", "Flag2");
		gui.Flag3 = Make("Flag3", "Flag3");
		gui.Flag4 = Make("Flag4", "Flag4");
		gui.Flag5 = Make("Flag5", "Flag5");
		gui.Flag6 = Make("Flag6", "Flag6");
		gui.Flag7 = Make("Flag7", "Flag7");
		// Each flag gets a sprite and a box collider and starts hidden.
		foreach (GameObject flag in new[] { gui.Flag1, gui.Flag2, gui.Flag3, gui.Flag4, gui.Flag5, gui.Flag6, gui.Flag7 })
		{
			flag.AddComponent<SpriteRenderer>();
			flag.AddComponent<BoxCollider>();
			flag.SetActive(false);
		}
		Fill(gui);
		// trafficLights and gamestats exist only once Fill has run, so their Animation is added
		// after it.
		gui.trafficLights.AddComponent<Animation>();
		gui.gamestats.AddComponent<Animation>();
		Hide("timer1", "EliminateText", "gamePlayPanel", "pausePanel", "levelClearPanel", "levelFailPanel", "lapComplete", "gamestats",
			"trafficLights", "RedLight1", "RedLight2", "RedLight3", "boostImage", "FlagCollected", "LapText", "LeadDist", "LagDist", "Leadbg");
		Make<rampPosition>("Ramp");
	}

	static AI_Script Opponent<T>(string name, float x, Transform[] waypoints, collider1 laps) where T : AI_Script, new()
	{
		GameObject car = Make<Rigidbody>(name, "Opponent");
		car.transform.position = new Vector3(x, 0, 0);
		car.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		T ai = car.AddComponent<T>();
		// The script starts disabled, as the player's CarControl does.
		ai.enabled = false;
		ai.waypoints = waypoints;
		collider1 opponentLaps = car.AddComponent<collider1>();
		// The opponent's lap counter shares the player's flag and lap objects instead of getting
		// placeholders of its own.
		opponentLaps.FlagCollected = laps.FlagCollected;
		opponentLaps.LapText = laps.LapText;
		opponentLaps.flags = laps.flags;
		return ai;
	}
}
