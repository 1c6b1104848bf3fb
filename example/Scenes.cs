/*
 * Runs from SceneManager.sceneLoaded, which Program.Open hooks up, so it fires after LoadScene has
 * destroyed the previous scene's unkept objects. Build adds the parts every scene shares, then the
 * screen's own scripts, filling their public fields the way an inspector would through small
 * helpers that each make one named GameObject. Objects made here are only registered with
 * FrameLoop, and their scripts get Awake and Start on the next FrameLoop.Step. Objects made
 * inactive are skipped by FindObjectsOfType, so their scripts neither run nor receive Actions'
 * taps until something activates them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Velnotia.TextureBlock;

/// <summary>
/// Does the editor's part: builds a scene's objects and their inspector values as it loads. Each object is
/// named after the field that holds it, a script's own object after its class; art is blank placeholders.
/// </summary>
public static class Scenes {

	public static void Build(Scene scene)
	{
		// Only the Menu scene makes a GameManager; the Game scene's TimerScript still reads
		// GameManager.instance, so it needs the one made here to outlive scene loads.
		if(scene.name == "Menu")
		{
			Add<GameManager> ();
		}
		// Every scene gets a fresh SoundManager; its Awake takes over instance because the
		// previous scene's one was destroyed and so compares equal to null.
		SoundManager sounds = Add<SoundManager> ();
		sounds.click = Add<AudioSource> ("click");
		sounds.error = Add<AudioSource> ("error");
		sounds.cheers = Add<AudioSource> ("cheers");
		// A scene name not listed here gets only the shared parts above.
		switch(scene.name)
		{
		case "Menu":
			Menu ();
			break;
		case "Tractor Select":
			TractorSelect ();
			break;
		case "Level Select":
			LevelSelect ();
			break;
		case "Game":
			Game ();
			break;
		}
	}

	static void Menu()
	{
		NavigationMenuScript menu = Add<NavigationMenuScript> ();
		menu.SettingsPanel = Add<Animator> ("SettingsPanel");
		menu.halfBlackBG = Add<Animator> ("halfBlackBG");
		menu.gotoLevelSelectBlackBG = Add<Animator> ("gotoLevelSelectBlackBG");
		menu.loadingMenu = Obj ("loadingMenu", false);
		menu.offSprite = Art ("offSprite");
		menu.onSprite = Art ("onSprite");
		menu.SoundButton = Tap ("SoundButton");
		// The LoadingManager's animator sits on the inactive loadingMenu object, so both scripts
		// point at that one object.
		Add<LoadingManager> ().loadingBGMenu = menu.loadingMenu.AddComponent<Animator> ();
		Add<AdsInitializer> ();
		Add<AdsMenu> ();
		Add<AdsScript> ();
	}

	static void TractorSelect()
	{
		TractorSelectionScript garage = Add<TractorSelectionScript> ();
		garage.transform.position = new Vector3 (606.09f, 32.37f, 737.8f);
		garage.cashText = Add<Text> ("cashText");
		garage.purchaseButton = Obj ("purchaseButton", false);
		garage.selectButton = Obj ("selectButton");
		garage.prices = new int[] { 0, 0, 1000, 1500, 2000, 2500, 3000 };
		garage.priceText = Add<Text> ("priceText");
		garage.lockedNotification = Obj ("lockedNotification", false);
		// Each Bar is an Image whose fillAmount starts at the given fraction; show prints it with
		// at most two decimals, e.g. 0.45 as "0.45" and 0.6 as "0.6".
		garage.engine = Bar ("engine", 0.6f);
		garage.speed = Bar ("speed", 0.45f);
		garage.steering = Bar ("steering", 0.7f);
		garage.brakes = Bar ("brakes", 0.4f);
		garage.notEnoughCash = Add<Animator> ("notEnoughCash");
		// The Image on the same object makes show report a sprite and fill for it as well.
		garage.notEnoughCash.gameObject.AddComponent<Image> ();
		garage.congo = Art ("congo");
		garage.enoughCashError = Art ("enoughCashError");
		garage.noAds = Art ("noAds");
		garage.awarded = Art ("awarded");
		// Tractor Select gets a GameplayManager too, but only these two fields are set; its level
		// arrays stay null.
		GameplayManager gameplay = Add<GameplayManager> ();
		gameplay.gameplayBlackBG = Add<Animator> ("gameplayBlackBG");
		gameplay.health = Add<Image> ("health");
		Add<AdsCarSelection> ();
	}

	static void LevelSelect()
	{
		LevelSelectionScript levels = Add<LevelSelectionScript> ();
		levels.LevelButtons = new Button[11];
		levels.levelSprites = new Sprite[11];
		for(int i = 0; i < 11; i++)
		{
			// Names carry the index, e.g. "LevelButtons[3]", which is the name show looks for.
			levels.LevelButtons [i] = Tap ("LevelButtons[" + i + "]");
			levels.levelSprites [i] = Art ("levelSprites[" + i + "]");
		}
		levels.lockLevel = Art ("lockLevel");
		levels.gotoMenuOrGame = Add<Animator> ("gotoMenuOrGame");
		levels.LevelLocked = Obj ("LevelLocked", false);
		Add<AdsLevelSelection> ();
	}

	/// <summary>
	/// The level arrays have 11 entries, indexed by level 1..10; each level's tractor and trailer wait
	/// inactive until the level starts.
	/// </summary>
	static void Game()
	{
		GameplayManager gameplay = Add<GameplayManager> ();
		gameplay.health = Add<Image> ("health");
		gameplay.speedToUnfill = 2;
		gameplay.damageTaken = 1;
		gameplay.gameplayBlackBG = Add<Animator> ("gameplayBlackBG");
		gameplay.pickPoints = new GameObject[11];
		gameplay.DropPoints = new GameObject[11];
		gameplay.Tractors = new GameObject[11];
		gameplay.Trollies = new GameObject[11];
		for(int i = 0; i < 11; i++)
		{
			gameplay.pickPoints [i] = Obj ("pickPoints[" + i + "]");
			// Pick point i sits at x = i * 100 and its drop point at the same x with z = 300; for
			// level 3 that is (300, 0, 0) to (300, 0, 300).
			gameplay.pickPoints [i].transform.position = new Vector3 (i * 100, 0, 0);
			gameplay.DropPoints [i] = Obj ("DropPoints[" + i + "]");
			gameplay.DropPoints [i].transform.position = new Vector3 (i * 100, 0, 300);
			GameObject tractor = gameplay.Tractors [i] = Obj ("Tractors[" + i + "]", false);
			tractor.AddComponent<Rigidbody> ();
			tractor.AddComponent<RCC_CarControllerV3> ();
			tractor.AddComponent<PlayerScript> ();
			// TimerScript.AssignAudios gathers the AudioSources of Tractors[levelToLoad], so this
			// one source is the engine sound it mutes and unmutes.
			tractor.AddComponent<AudioSource> ();
			GameObject trolly = gameplay.Trollies [i] = Obj ("Trollies[" + i + "]", false);
			trolly.AddComponent<Rigidbody> ();
			trolly.AddComponent<ConfigurableJoint> ();
			// Starts disabled, so once its object is active FrameLoop runs its Awake but not
			// OnEnable, Start or Update until something enables it.
			trolly.AddComponent<RCC_TruckTrailer> ().enabled = false;
		}
		gameplay.pickUpGO = Obj ("pickUpGO");
		gameplay.dropGO = Obj ("dropGO");
		gameplay.tractorMaterials = new Material[6];
		for(int i = 0; i < 6; i++)
		{
			// Six materials, each with its own texture, named "tractor texture 1" to "tractor
			// texture 6".
			gameplay.tractorMaterials [i] = new Material { name = "tractorMaterials[" + i + "]", mainTexture = new Texture { name = "tractor texture " + (i + 1) } };
		}
		gameplay.currentMat = new Material { name = "currentMat" };
		gameplay.attactGuideText = Add<Animator> ("attactGuideText", false).gameObject;
		gameplay.dropGuideText = Add<Animator> ("dropGuideText", false).gameObject;
		gameplay.takeTrollyText = Add<Animator> ("takeTrollyText", false).gameObject;
		gameplay.selectControlAnimator = Add<Animator> ("selectControlAnimator");
		gameplay.UIs = Add<Animator> ("UIs");
		gameplay.buttons = Obj ("buttons");
		gameplay.tilt = Obj ("tilt");
		gameplay.steering = Obj ("steering");
		gameplay.ok = Tap ("ok").gameObject;
		// The ok button starts non-interactable, which show reports as "interactable False".
		gameplay.ok.GetComponent<Button> ().interactable = false;

		TimerScript timer = Add<TimerScript> ();
		timer.completePanel = Add<Animator> ("completePanel");
		timer.failPanel = Add<Animator> ("failPanel");
		timer.timerText = Add<Text> ("timerText");
		timer.pauseButton = Obj ("pauseButton");

		EnableArrows arrows = Add<EnableArrows> ();
		arrows.arrowsPick = Arrows ("arrowsPick");
		arrows.arrowsDrop = Arrows ("arrowsDrop");
		arrows.arrowWhichway = Arrows ("arrowWhichway");

		Add<Camera> ("Camera RCC").gameObject.AddComponent<RCC_Camera> ();
		Add<TrollyScript> ();
		Add<FrontOfTrolly> ();
		Add<TextureBlock> ();
	}

	/// <summary>
	/// Building the object registers it with FrameLoop; passing false only clears activeSelf, so it
	/// stays registered while FindObjectsOfType skips it.
	/// </summary>
	static GameObject Obj(string name, bool active = true)
	{
		GameObject go = new GameObject (name);
		go.SetActive (active);
		return go;
	}

	/// <summary>
	/// Without a name the object is named after the component's class, e.g.
	/// Add&lt;TimerScript&gt;() gives "TimerScript"; each call makes a new object.
	/// </summary>
	static T Add<T>(string name = null, bool active = true) where T : Component
	{
		return Obj (name ?? typeof(T).Name, active).AddComponent<T> ();
	}

	/// <summary>
	/// A blank sprite that carries only its name, which show prints.
	/// </summary>
	static Sprite Art(string name)
	{
		return new Sprite { name = name };
	}

	static Button Tap(string name)
	{
		// The Image goes on first, so the Button's image property finds it.
		return Add<Image> (name).gameObject.AddComponent<Button> ();
	}

	static Image Bar(string name, float fill)
	{
		Image bar = Add<Image> (name);
		bar.fillAmount = fill;
		return bar;
	}

	static GameObject[] Arrows(string field)
	{
		GameObject[] arrows = new GameObject[11];
		for(int i = 0; i < 11; i++)
		{
			// Eleven inactive arrows per field, each with speed 1 and a material named after its
			// slot, e.g. "arrowsPick[4]".
			ArrowScript arrow = Add<ArrowScript> (field + "[" + i + "]", false);
			arrow.speed = 1;
			arrow.gameObject.AddComponent<MeshRenderer> ().material = new Material { name = field + "[" + i + "]" };
			arrows [i] = arrow.gameObject;
		}
		return arrows;
	}
}
