// The engine's part: builds the scene in code, calls Awake and Start, then takes typed commands.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// | 8: Lookup by name for Command and Screen. Only objects made through Add are in it. The
/// generator, containers, dialogs and ray prefab are made with new GameObject, so they get no
/// Awake, Start or Update broadcasts and no commands can address them.
/// </summary>
public static class Program {
	public static Dictionary<string, GameObject> scene;

	// Arguments: laser upgrade level, generator purchased (0 or 1), camera allowed (yes or no).
	public static void Main(string[] args) {
		// With no arguments the scene is laser level 1, no generator and camera allowed. A third
		// argument other than "yes", such as "2 1 no", denies the camera.
		Load(args.Length > 0 ? int.Parse(args[0]) : 1, args.Length > 1 ? int.Parse(args[1]) : 0, args.Length < 3 || args[2] == "yes");
		Console.WriteLine(Screen());
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				Command(line);
			} catch (Exception e) {
				// SendMessage calls through reflection, so a throw inside a game method arrives
				// wrapped and its inner message is printed. An unknown object name throws directly
				// and is printed as is.
				Console.WriteLine((e.InnerException ?? e).Message);
			}
			Console.WriteLine(Screen());
		}
	}

	static T Add<T>(string name) where T : Component, new() {
		GameObject go = new GameObject(name);
		scene[name] = go;
		return go.AddComponent<T>();
	}

	public static void Load(int laserUpgradeLevel, int generatorPurchased, bool webCamAllowed) {
		scene = new Dictionary<string, GameObject>();
		// Coroutines are static and Load runs once per test, so without this, coroutines from the
		// previous scene would keep resuming.
		MonoBehaviour.coroutines.Clear();
		Application.webCamAllowed = webCamAllowed;
		Application.loadedLevel = 0;
		WebCamTexture.devices = new[] { new WebCamDevice { name = "FrontCamera" } };

		GameManager main = Add<GameManager>("main");
		main.laserUpgradeLevel = laserUpgradeLevel;
		main.generatorPurchased = generatorPurchased;
		main.generator = new GameObject("generator");
		main.generator.SetActive(false);

		GameUIController ui = Add<GameUIController>("ui");
		ui.cashLabel = Add<UILabel>("cash");
		ui.cashLabel.text = "0";
		ui.buyPriceLabel = Add<UILabel>("price");
		ui.buyDialogContainer = new GameObject("buyDialog");
		ui.buyDialogContainer.SetActive(false);
		ui.buyMenuContainer = new GameObject("buyMenu");
		ui.buyMenuContainer.SetActive(false);
		ui.farmSlotsContainer = new GameObject("farmSlots");
		// Prices are 5 * i: 0, 5, 10, 15, 20. Only slot 0 starts available and bought.
		ui.FarmSlots = new FarmSlot[5];
		for (int i = 0; i < ui.FarmSlots.Length; i++) {
			ui.FarmSlots[i] = Add<FarmSlot>("slot" + i);
			ui.FarmSlots[i].transform.parent = ui.farmSlotsContainer.transform;
			ui.FarmSlots[i].index = i;
			ui.FarmSlots[i].price = 5 * i;
		}
		ui.FarmSlots[0].isAvailable = ui.FarmSlots[0].isPurchased = true;
		ui.generatorFarmSlot = Add<FarmSlot>("generatorSlot");
		ui.generatorFarmSlot.index = 5;
		ui.generatorFarmSlot.price = 8;
		ui.generatorFarmSlot.isAvailable = true;

		RaySpawner spawner = Add<RaySpawner>("spawner");
		spawner.mode = SpawnerMode.Auto;
		spawner.containers = new[] { new GameObject("left").transform, new GameObject("right").transform };
		spawner.raySprites = new[] { new Sprite { name = "red" }, new Sprite { name = "green" }, new Sprite { name = "blue" } };
		spawner.poolSize = 4;
		spawner.rayPrefab = new GameObject("ray");
		// The ray prefab carries its sprite on a child, so code reaching it needs
		// GetComponentInChildren, and Instantiate must copy children.
		new GameObject("beam").AddComponent<UI2DSprite>().transform.parent = spawner.rayPrefab.transform;

		Add<UITexture>("webcam").gameObject.AddComponent<WebCamHandler>();
		Add<OpenUrl>("link").andoidURL = "https://example.com/";
		Add<AdMob>("admob").interstitialAdUnitId = "interstitial-unit";

		// Every Awake runs before any Start, so Instance fields are set before Start methods read
		// them.
		Broadcast("Awake");
		Broadcast("Start");
	}

	static void Broadcast(string method) {
		foreach (GameObject go in scene.Values) {
			go.SendMessage(method, null, SendMessageOptions.DontRequireReceiver);
		}
	}

	// "<object> <method> [int]" sends that message; "wait <seconds>" runs frames of Update and coroutines.
	public static void Command(string line) {
		// An empty line leaves no words[0]; the resulting throw is caught and printed by Main.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words[0] == "wait") {
			// Frames are 0.25 s, so "wait 0.75" runs frames at t = 0, 0.25 and 0.5, three in all,
			// and "wait 0.3" runs two.
			Time.deltaTime = 0.25f;
			for (float t = 0f; t < float.Parse(words[1]); t += Time.deltaTime) {
				Broadcast("Update");
				MonoBehaviour.ResumeCoroutines();
			}
		} else {
			scene[words[0]].SendMessage(words[1], words.Length > 2 ? int.Parse(words[2]) : null);
		}
	}

	public static string Screen() {
		GameUIController ui = GameUIController.Instance;
		RaySpawner spawner = scene["spawner"].GetComponent<RaySpawner>();
		// Null until the webcam object's texture is a WebCamTexture, which then shows as "camera
		// off".
		WebCamTexture feed = scene["webcam"].GetComponent<UITexture>().mainTexture as WebCamTexture;
		string slots = "";
		foreach (FarmSlot slot in ui.FarmSlots) {
			slots += " " + State(slot);
		}
		int rays = 0;
		// Rays are counted as children of the two containers, so a ray whose parent was cleared by
		// Destroy drops out of the count.
		foreach (Transform container in spawner.containers) {
			rays += container.children.Count;
		}
		return "cash " + ui.cashLabel.text
			+ " | dialog " + (ui.buyDialogContainer.activeSelf ? ui.buyPriceLabel.text : "closed")
			+ " | menu " + (ui.buyMenuContainer.activeSelf ? "open" : "closed")
			+ " | slots" + slots
			+ " | generator " + (GameManager.Instance.generator.activeSelf ? "shown" : "hidden") + " " + State(ui.generatorFarmSlot)
			+ " | rays " + rays + " counter " + spawner.currentRayCounter
			+ " | camera " + (feed != null && feed.isPlaying ? feed.deviceName : "off")
			+ " | level " + Application.loadedLevel;
	}

	static string State(FarmSlot slot) {
		// Bought wins over open, so slot 0, which is both, shows "bought".
		return slot.isPurchased ? "bought" : slot.isAvailable ? "open" : "locked";
	}
}
