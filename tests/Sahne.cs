using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a scene as the example builds it and plays the example's input lines.</summary>
public abstract class Sahne
{
	protected static void Ac(string sahne, RuntimePlatform platform = RuntimePlatform.Android, int genislik = 800, int yukseklik = 480, string adres = "http://127.0.0.1:1/")
	{
		Engine.Reset();
		Screen.width = genislik;
		Screen.height = yukseklik;
		Application.platform = platform;
		LevelManager.gameEnded = false;
		Sahneler.Kaydet(adres);
		Engine.Load(sahne);
		Engine.Frame(0.02f);
	}

	protected static void Oyna(params string[] satirlar)
	{
		foreach (var s in satirlar) Program.Oyna(s);
	}

	protected static GameObject Bul(string ad) => Engine.Find(ad);

	protected static T Bul<T>(string ad) where T : Component => Engine.Find(ad).GetComponent<T>();

	/// <summary>The texts and texture names of the last frame's GUI calls.</summary>
	protected static string[] Ekran => Engine.gui.Select(c => c.text ?? c.texture?.name).ToArray();

	protected static string Sahnede => Application.loadedLevelName;
}
