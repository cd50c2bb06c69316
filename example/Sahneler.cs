/*
 * Builds the contents of each scene by name when the engine loads it. Kaydet installs a loader
 * that maps a scene name to one builder. Each builder creates named GameObjects, adds the game's
 * behaviours and assigns the references they need from each other. It then calls Doldur, which
 * gives every still-empty public object field a fresh object named after that field; this is how
 * tests later find objects such as "camera2" by name. Explicit wiring must come before Doldur,
 * because Doldur only fills nulls. Any change to one of Doldur's objects must come after it.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The engine's part: builds the objects of each scene that holds the game's scripts and wires
/// their fields as the scene would. The art is blank placeholders named after their fields.
/// </summary>
public static class Sahneler
{
	/// <summary>Registers the loader with the stand-in; adres is what ortala asks for a connection.</summary>
	public static void Kaydet(string adres)
	{
		// Names are tested in order and the first match wins. "level_2" reaches the level_ branch,
		// where Substring(6) yields "2", so Seviye002(2) runs. A bare number such as "3" builds a
		// part 001 level whatever its value. "loading" gets only a GameManager. A name that
		// matches nothing builds no objects. A level_ suffix that is not a number makes int.Parse
		// throw.
		Engine.loader = ad =>
		{
			if (ad == "Menu") Menu();
			else if (ad == "loading") new GameObject("GameManager").AddComponent<GameManager>();
			else if (ad == "main_menu") AnaMenu<ekransecimi, ikincimenu>();
			else if (ad == "main_menu2") AnaMenu<telefonmenu, anamenuyadon>();
			else if (ad == "giris") Giris(adres);
			else if (ad.StartsWith("level_")) Seviye002(int.Parse(ad.Substring(6)));
			else if (int.TryParse(ad, out _)) Seviye001();
		};
	}

	/// <summary>A part 001 level: the truck with hareket, the trailer's trigger and the rocking part.</summary>
	static void Seviye001()
	{
		// The countdown text starts at "60" and carries the Finish tag, so FindWithTag can reach
		// it.
		var sure = new GameObject("sure");
		sure.tag = "Finish";
		sure.transform.position = new Vector3(0.5f, 0.95f, 0);
		sure.AddComponent<GUIText>().text = "60";
		var tir = new GameObject("tirana");
		tir.AddComponent<AudioSource>();
		var h = tir.AddComponent<hareket>();
		// The truck behaviour's tirana field points back at its own object.
		h.tirana = tir;
		h.reverseObject = new GameObject("reverseObject");
		h.reverseObject.AddComponent<AudioSource>();
		Doldur(h);
		// This runs after Doldur because camera2 is one of the objects Doldur creates; before that
		// call the field is still null.
		h.camera2.active = false;
		// Places the pieces Doldur created along negative z, behind the truck at the origin, which
		// moves towards +z under gas.
		h.silindir.transform.position = new Vector3(0, 0, -2);
		h.tirkiliti.transform.position = h.kasakiliti.transform.position = new Vector3(0, 0, -4);
		h.kasasilindir.transform.position = h.kasa.transform.position = new Vector3(0, 0, -10);
		// The trailer trigger holds the truck object. Tests fire OnTriggerEnter on kasatetik to
		// switch from camera1 to camera2.
		new GameObject("kasatetik").AddComponent<tirkasasi>().tir = tir;
		var s = new GameObject("sarisiyah").AddComponent<sarisiyahhareket>();
		// saniye is set directly. Doldur would ignore it in any case, as Doldur fills only Unity
		// object fields.
		s.saniye = 10;
		Doldur(s);
	}

	static void Menu()
	{
		var baslik = new GameObject("baslik");
		var g = baslik.AddComponent<GUITexture>();
		g.pixelInset = new Rect(0, 0, 310, 50);
		// ORTALA receives the 310 x 50 title. On an 800-wide screen the tests expect it centred at
		// x = (800 - 310) / 2 = 245.
		baslik.AddComponent<ORTALA>().texture = g;
	}

	/// <summary>A part 002 level: from level_2 on, the level needs the trailer hitched to win.</summary>
	static void Seviye002(int numara)
	{
		// Each name gets a bare Collider, so triggers and collisions can be sent that name it.
		// Acoplado is then looked up by name to add its Rigidbody and, further down, its joint.
		foreach (var ad in new[] { "WinPoint", "Ground", "Acoplado", "EngancheAcoplado" })
			new GameObject(ad).AddComponent<Collider>();
		var acoplado = Engine.Find("Acoplado");
		acoplado.AddComponent<Rigidbody>();
		Engine.Find("EngancheAcoplado").tag = "EngancheAcoplado";

		var panel = new GameObject("Resultado");
		// The result panel starts inactive. The buttons and message parented to it report
		// activeInHierarchy false until the panel is shown, because that property follows the
		// parent chain.
		panel.active = false;
		PanelBoton(panel, "kutu", Boton1.kutu);
		PanelBoton(panel, "yildiz", Boton1.yildiz);
		var lm = new GameObject("LevelManager").AddComponent<LevelManager>();
		// Creates one button per Boton value, each cast to the Boton1 value with the same number.
		// botonSiguiente is reassigned on every pass, so it ends up holding the last value's
		// button.
		foreach (Boton tipo in Enum.GetValues<Boton>())
		{
			lm.botonSiguiente = PanelBoton(panel, tipo.ToString(), (Boton1)tipo);
			lm.botonSiguiente.AddComponent<BotonesResultado>().tipoBoton = tipo;
		}
		lm.panelResultado = panel;
		// level_1 can be won without the trailer; level_2 and above require it.
		lm.requiereAcoplado = numara >= 2;
		lm.mensaje = new GameObject("mensaje").AddComponent<GUIText>();
		lm.mensaje.transform.parent = panel.transform;
		lm.mensaje.transform.position = new Vector3(0.5f, 0.8f, 0);

		var camion = new GameObject("Camion");
		camion.AddComponent<Rigidbody>();
		camion.AddComponent<AudioSource>();
		var cm = camion.AddComponent<CamionManejo>();
		// One arabakontroleri component serves as gas pedal, brake pedal and gear lever alike.
		cm.pedalAcelerador = cm.pedalFreno = cm.palancaCambios = camion.AddComponent<arabakontroleri>();
		cm.volante = camion.AddComponent<kontrolmobile>();
		cm.levelManager = lm;
		// The tests' forward torque of 230 / 4.31 uses the first ratio here; 1.41, which they
		// expect after an upshift, is the fourth.
		cm.GearRatio = new[] { 4.31f, 2.71f, 1.88f, 1.41f, 1.13f, 0.93f };
		// Doldur runs on the truck and its two input components only after their explicit fields
		// are set, so it fills just what is left.
		Doldur(cm);
		Doldur(cm.pedalAcelerador);
		Doldur(cm.volante);

		var enganche = new GameObject("EngancheCamion");
		enganche.tag = "EngancheCamion";
		enganche.AddComponent<Collider>();
		var ec = enganche.AddComponent<EngancheCamion>();
		// The joint lives on the trailer. The truck's Rigidbody is the body it gets connected to
		// when hitched.
		ec.cfgJoint = acoplado.AddComponent<ConfigurableJoint>();
		ec.engancheCamion = camion.GetComponent<Rigidbody>();
		var boton = new GameObject("BotonEnganche");
		ec.guiEnganche = boton.AddComponent<GUITexture>();
		// On 800 x 480 this inset is (360, 380, 80, 80), so a touch at (400, 420) lands on it.
		ec.guiEnganche.pixelInset = new Rect(Screen.width / 2 - 40, Screen.height - 100, 80, 80);
		Doldur(ec);
		var d = boton.AddComponent<design>();
		d.truckScript = cm;
		d.engancheAcopladoScript = ec;
		var kamera = new GameObject("Main Camera");
		kamera.AddComponent<Camera>();
		// The follow camera tracks the truck, and the design component gets both the truck script
		// and the hitch script.
		d.smoothFollow = kamera.AddComponent<SmoothFollow>();
		d.smoothFollow.target = camion.transform;

		var yukari = new GameObject("camerayukari");
		yukari.AddComponent<Camera>();
		yukari.active = false;
		var hedef = new GameObject("cameraTarget").transform;
		var hud = new GameObject("gui").AddComponent<GUITexture>();
		// Creates one button per Directions value. All of them share the same target, both cameras
		// and the gui texture.
		foreach (Directions yon in Enum.GetValues<Directions>())
		{
			var b = new GameObject(yon.ToString());
			// The position is a fraction of the screen. On an 800-wide screen, value 0 starts at
			// 480 px, value 1 at 560 and value 2 at 640, and each button is 60 px wide.
			b.transform.position = new Vector3(0.6f + 0.1f * (int)yon, 0.85f, 0);
			b.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 60, 60);
			var cc = b.AddComponent<CameraControl>();
			cc.direction = yon;
			cc.cameraTarget = hedef;
			cc.cameramain = kamera.transform;
			cc.camerayukari = yukari.transform;
			cc.gui = hud;
		}
		var cameraa = new GameObject("cameraa");
		var cy = cameraa.AddComponent<CameraControlyeni>();
		cy.guitexture_camera = cameraa.AddComponent<GUITexture>();
		// The same object carries the camera switch and a UIdesign of type cameraa.
		cameraa.AddComponent<UIdesign>().tipoBoton = Boton1.cameraa;
		cy.cameramain = kamera.transform;
		cy.camerayukari = yukari.transform;
		Doldur(cy);

		new GameObject("OrbitCamera").AddComponent<MouseOrbit>().target = camion.transform;
		var fps = new GameObject("fps");
		fps.transform.position = new Vector3(0.02f, 0.95f, 0);
		fps.AddComponent<GUIText>();
		fps.AddComponent<fps_goster>();
		var barrier = new GameObject("Barrier").AddComponent<Barrier>();
		Doldur(barrier);
		// The Animation goes on barrierTube, which exists only after Doldur has created it.
		barrier.barrierTube.AddComponent<Animation>();
		new GameObject("reklamiste").AddComponent<reklamiste>().reklamId = "interstitial";
		new GameObject("reklamgoster").AddComponent<reklamgoster>();
	}

	static GameObject PanelBoton(GameObject panel, string ad, Boton1 tipo)
	{
		// Creates a named child of the panel with a texture and a UIdesign of the given type, and
		// returns it so callers can add more components.
		var o = new GameObject(ad);
		o.transform.parent = panel.transform;
		o.AddComponent<GUITexture>();
		o.AddComponent<UIdesign>().tipoBoton = tipo;
		return o;
	}

	/// <summary>A menu with its two layouts, buyuk and kucuk, and the button to the other menu.</summary>
	static void AnaMenu<TDuzen, TBoton>() where TDuzen : MonoBehaviour, new() where TBoton : MonoBehaviour, new()
	{
		// The layout behaviour gets no explicit wiring; Doldur supplies all of its objects.
		Doldur(new GameObject("menu").AddComponent<TDuzen>());
		var boton = new GameObject(typeof(TBoton).Name);
		// On 800 x 480 this inset is (340, 120, 120, 50), so a press at (400, 140) hits it and one
		// at (200, 140) misses.
		boton.AddComponent<GUITexture>().pixelInset = new Rect(Screen.width / 2 - 60, Screen.height / 4, 120, 50);
		boton.AddComponent<TBoton>();
	}

	/// <summary>The first scene: the dialog shows only with a connection to adres.</summary>
	static void Giris(string adres)
	{
		var o = new GameObject("ortala").AddComponent<ortala>();
		// adres is set before Doldur runs. A string is not a Unity object, so Doldur would leave
		// it alone anyway.
		o.adres = adres;
		Doldur(o);
		o.loading.text = "Loading...";
		// Doldur has made resim, indir and kapat. Each gets a 100 x 40 texture on its object and
		// starts hidden, as does the title below.
		foreach (var t in new[] { o.resim, o.indir, o.kapat })
		{
			t.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 100, 40);
			t.active = false;
		}
		o.baslik.text = "ortala";
		o.baslik.active = false;
	}

	/// <summary>
	/// Fills each public field that the scene left empty with a placeholder named after it: an
	/// object for objects and components, a blank asset for art.
	/// </summary>
	static void Doldur(MonoBehaviour b)
	{
		// Only public instance fields are visited. A field is skipped if it is already set or if
		// its type is a MonoBehaviour, so behaviour references stay null unless a builder assigns
		// them. Strings, numbers and arrays match no branch and are left untouched.
		foreach (var f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			var tip = f.FieldType;
			if (f.GetValue(b) != null || typeof(MonoBehaviour).IsAssignableFrom(tip)) continue;
			// Order matters here: GameObject and Transform are checked first, since Transform is
			// also a Component. Any other Component type is added through AddComponent<T>, made
			// generic by reflection, on a fresh object named after the field.
			if (tip == typeof(GameObject)) f.SetValue(b, new GameObject(f.Name));
			else if (tip == typeof(Transform)) f.SetValue(b, new GameObject(f.Name).transform);
			else if (typeof(Component).IsAssignableFrom(tip))
				f.SetValue(b, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(tip).Invoke(new GameObject(f.Name), null));
			else if (typeof(UnityEngine.Object).IsAssignableFrom(tip))
			{
				// Any other Unity object type, such as an asset, is built through its
				// parameterless constructor, which Activator requires, and is named after the
				// field.
				var sahte = (UnityEngine.Object)Activator.CreateInstance(tip);
				sahte.name = f.Name;
				f.SetValue(b, sahte);
			}
		}
	}
}
