using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: loads the scene named by the argument on the stand-in engine and plays standard
/// input, one frame of 0.02 s a line (see the README for the lines).
/// Options: --size WxH (800x480), --desktop (the Android player otherwise), --adres URL (ortala's).
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		string sahne = "giris", adres = "http://127.0.0.1:8080/";
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--size")
			{
				var wh = args[++i].Split('x');
				Screen.width = int.Parse(wh[0]);
				Screen.height = int.Parse(wh[1]);
			}
			else if (args[i] == "--desktop") Application.platform = RuntimePlatform.WindowsPlayer;
			else if (args[i] == "--adres") adres = args[++i];
			else sahne = args[i];
		}
		Sahneler.Kaydet(adres);
		Engine.Load(sahne);
		string satir;
		while ((satir = Console.ReadLine()) != null) Oyna(satir);
		return 0;
	}

	/// <summary>Plays one line of input; a last word *N plays it N times.</summary>
	public static void Oyna(string satir)
	{
		var p = satir.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int kez = 1;
		if (p.Length > 0 && p[^1].StartsWith("*"))
		{
			kez = int.Parse(p[^1].Substring(1));
			p = p[..^1];
		}
		for (int k = 0; k < kez; k++) Kare(p);
	}

	static void Kare(string[] p)
	{
		float dt = 0.02f;
		switch (p.Length == 0 ? "" : p[0])
		{
			case "show":
				if (p.Length > 1) Nesne(Engine.Find(p[1]));
				else Goster();
				return;
			case "wait":
				for (int i = (int)Math.Round(float.Parse(p[1]) / dt); i > 1; i--) Engine.Frame(dt);
				break;
			case "touch":
				Input.touches = Enumerable.Range(0, (p.Length - 1) / 3).Select(i => new Touch
				{
					fingerId = i,
					position = new Vector2(float.Parse(p[3 * i + 1]), float.Parse(p[3 * i + 2])),
					phase = Enum.Parse<TouchPhase>(p[3 * i + 3], true)
				}).ToArray();
				break;
			case "mouse":
			case "click":
				Input.mousePosition = new Vector3(float.Parse(p[1]), float.Parse(p[2]), 0);
				Input.mouseDown[0] = Input.mouseHeld[0] = p[0] == "click";
				break;
			case "rclick":
				Input.keysUp.Add(KeyCode.Mouse1);
				break;
			case "scroll":
				Input.scrollWheel = float.Parse(p[1]);
				break;
			case "rpm":
				foreach (var o in Engine.objects) if (o.GetComponent<WheelCollider>() is WheelCollider w) w.rpm = float.Parse(p[1]);
				break;
			case "speed":
				Engine.Find(p[1]).GetComponent<Rigidbody>().velocity = new Vector3(0, 0, float.Parse(p[2]));
				break;
			case "send":
				// A contact the physics would report: the other object's collider, or a Collision with it.
				object diger = null;
				if (p.Length > 3)
				{
					var o = Engine.Find(p[3]);
					var c = o.GetComponent<Collider>() ?? o.AddComponent<Collider>();
					diger = p[2].Contains("Collision") ? new Collision(c) : c;
				}
				Engine.Find(p[1]).SendMessage(p[2], diger);
				break;
		}
		Engine.Frame(dt);
	}

	/// <summary>One object's place and state, for what the screen would show of it.</summary>
	static void Nesne(GameObject o)
	{
		Console.WriteLine(o.name + (o.activeInHierarchy ? "" : " (inactive)") + " at " + o.transform.position + " angles " + o.transform.eulerAngles);
		if (o.audio) Console.WriteLine("  sound pitch " + o.audio.pitch + (o.audio.isPlaying ? " playing" : ""));
		if (o.GetComponent<WheelCollider>() is WheelCollider w) Console.WriteLine("  wheel motor " + w.motorTorque + " brake " + w.brakeTorque + " steer " + w.steerAngle);
	}

	/// <summary>What the screen shows: the scene, the last frame's GUI calls, the GUI elements.</summary>
	static void Goster()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (var c in Engine.gui) Console.WriteLine("  gui " + c);
		foreach (var o in Engine.objects.Where(o => o.activeInHierarchy))
		{
			if (o.GetComponent<GUIText>() is GUIText t && t.enabled) Console.WriteLine("  text " + o.name + " \"" + t.text + "\"");
			if (o.GetComponent<GUITexture>() is GUITexture g && g.enabled) Console.WriteLine("  texture " + o.name + " " + g.screenRect);
		}
	}
}
