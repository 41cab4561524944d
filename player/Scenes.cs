// The scenes the player builds, as the scene files would, with blank placeholder art; and the short
// example scripts of the shop and ai scenes.
using System;
using System.Linq;
using UnityEngine;
using Array = UnityScript.Lang.Array;

public static class Scenes
{
	/// <summary>Empties the scene and builds the named one: menu, JS, shop, ads, purchase or ai.</summary>
	public static void Load(string scene)
	{
		Engine.Reset();
		Application.levelLoader = Load;
		switch (scene)
		{
		case "menu":
			Menu();
			break;
		case "JS":
			Board();
			break;
		case "shop":
			new GameObject("shop").AddComponent<Shop>();
			break;
		case "ads":
			new GameObject("logo").AddComponent<RevMobSampleAppJavaScript>();
			break;
		case "purchase":
			new GameObject("purchase").AddComponent<InAppPurchase>();
			break;
		case "ai":
			new GameObject("computer").AddComponent<Computer>();
			break;
		default:
			Console.WriteLine("no scene " + scene);
			break;
		}
	}

	public static T Blank<T>(string name) where T : UnityEngine.Object, new()
	{
		return new T { name = name };
	}

	static GameObject Prefab(string name)
	{
		GameObject prefab = new GameObject(name);
		Engine.objects.Remove(prefab);
		return prefab;
	}

	static void Camera()
	{
		new GameObject("Main Camera").AddComponent<UnityEngine.Camera>().transform.position = new Vector3(0, 100, 0);
	}

	static void Menu()
	{
		Camera();
		GameObject menu = new GameObject("MainMenu");
		menu.AddComponent<AudioSource>();
		MainMenuController controller = menu.AddComponent<MainMenuController>();
		controller.newSkin = Blank<GUISkin>("skin");
		controller.logo = Blank<Texture2D>("logo");
		controller.fadeOutTexture = Blank<Texture2D>("fade");
		controller.BTSound = Blank<AudioClip>("BTSound");
		// The 3D button: on screen at x 125 to 275, y 470 to 530 from the top.
		GameObject button = new GameObject("onePlayerButton");
		button.transform.position = new Vector3(200, 0, 100);
		button.AddComponent<BoxCollider>().size = new Vector3(150, 1, 60);
		button.AddComponent<ActionButton>().onePlayerButton = button;
	}

	/// <summary>The JS level: piece (x, y) is named "piece" + x + y and shows at screen x 300 + 50x, y 525 - 50y from the top.</summary>
	static void Board()
	{
		Camera();
		GameBoardJS board = new GameObject("GameBoard").AddComponent<GameBoardJS>();
		board.state = 2;
		new GameObject("Text").AddComponent<GUIText>();
		GameObject boat = new GameObject("boat1");
		boat.transform.position = new Vector3(150, 0, 300);
		boat.AddComponent<Unit>().rollVector = new Vector2(1, 0);
		for (int x = 0; x < 9; x++)
			for (int y = 0; y < 9; y++)
			{
				GameObject piece = new GameObject("piece" + x + y);
				piece.transform.position = new Vector3(300 + 50 * x, 0, 75 + 50 * y);
				piece.AddComponent<Renderer>();
				piece.AddComponent<BoxCollider>().size = new Vector3(48, 1, 48);
				GamePieceJS script = piece.AddComponent<GamePieceJS>();
				Array cell = new Array();
				cell[0] = x;
				cell[1] = y;
				script.SetPosition(cell);
				script.SetGameboard(board);
			}
		GameObject water = new GameObject("water") { layer = 4 };
		water.transform.position = new Vector3(512, -1.7f, 300);
		water.AddComponent<BoxCollider>().size = new Vector3(1024, 1, 600);
		ClickSplash click = water.AddComponent<ClickSplash>();
		click.splash = Prefab("splash");
		click.splashSound = Prefab("splashSound");
		RainSplash rain = water.AddComponent<RainSplash>();
		rain.rainSplash = Prefab("rainSplash");
		rain.splashFreq = 5;
		GameObject waves = new GameObject("waves");
		waves.AddComponent<AudioSource>();
		b sound = waves.AddComponent<b>();
		sound.pitchMinimum = 0.8f;
		sound.pitchMaximum = 1.2f;
		new GameObject("wheel").AddComponent<AnimatedTextureUV>();
	}
}

/// <summary>The shop scene's example: it owns a BoutiqueObject, hands it the first touch and draws it.</summary>
public class Shop : MonoBehaviour
{
	public BoutiqueObject boutique = new BoutiqueObject(575, Scenes.Blank<Texture2D>("tir2"), Scenes.Blank<Texture2D>("tir3"), null,
		Scenes.Blank<Texture2D>("tir5"), Scenes.Blank<Texture2D>("tir6"), null, Scenes.Blank<Texture2D>("tir8"));

	public virtual void Update()
	{
		if (Input.touchCount > 0)
			boutique.getTouch(Input.touchCount, Input.GetTouch(0));
	}

	public virtual void OnGUI()
	{
		boutique.AfficheBoutique();
	}
}

/// <summary>The computer opponent's example: it places a fleet, then fires at it until every ship cell is hit.</summary>
public class Computer : MonoBehaviour
{
	public virtual void Start()
	{
		AIObject ai = new AIObject();
		int[,] fleet = ai.setupPlayer(1, 1, 1, 1, 1);
		Print("Fleet (ship ids):", fleet);
		// 0 open, 1 hit, 2 missed
		int[,] shots = new int[9, 9];
		int left = fleet.Cast<int>().Count(id => id != 0), count = 0;
		while (left > 0)
		{
			Array shot = ai.FireCPU(shots);
			int x = (int)shot[0], y = (int)shot[1];
			shots[x, y] = fleet[x, y] != 0 ? 1 : 2;
			left -= fleet[x, y] != 0 ? 1 : 0;
			count++;
			Debug.Log("shot " + count + " at " + x + "," + y + (fleet[x, y] != 0 ? ": hit ship " + fleet[x, y] : ": missed"));
		}
		Print("Every ship cell hit after " + count + " shots (1 hit, 2 missed):", shots);
	}

	static void Print(string title, int[,] grid)
	{
		Debug.Log(title);
		for (int y = 0; y < 9; y++)
			Debug.Log(string.Join(" ", Enumerable.Range(0, 9).Select(x => grid[x, y])));
	}
}
