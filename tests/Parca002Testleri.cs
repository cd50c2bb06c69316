/*
 * Drives the part 002 levels built by Sahneler.Seviye002, the two menu scenes and the giris scene.
 * It checks wheel torque and steering, the hitch, win and crash results, the camera buttons,
 * screen-dependent layouts and the connection check. Expected numbers follow the scene's wiring:
 * the gear ratios 4.31 to 0.93 on CamionManejo, button insets computed from the screen size, and
 * requiereAcoplado taken from the level number. Ac also takes an optional platform, screen size
 * and adres.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

/// <summary>Part 002 on an 800 x 480 touch screen: gas at (790, 50), brake at (580, 50), gear at (790, 300),
/// the hitch button at (400, 420), the result buttons menu, retry and next at (250, 170), (400, 170), (540, 170).</summary>
public class Parca002Testleri : Sahne
{
	static WheelCollider Teker(string ad) => Bul<WheelCollider>(ad);
	static CamionManejo Camion => Bul<CamionManejo>("Camion");
	/// <summary>
	/// Forward torque in first gear: 230 divided by the first ratio, 4.31, which is about 53.36.
	/// </summary>
	const float Ileri = 230 / 4.31f;

	[Fact]
	public void Pedallar_ve_vites_tekerleri_surer()
	{
		Ac("level_1");
		// At rest the back wheels carry a brake torque of 1000 and the front wheels are free. Gas
		// drives the front wheels and releases the back ones, and the brake pedal brakes the
		// front. After a gear touch, gas drives the back wheels at -0.7 times Ileri and leaves the
		// front at 0. Another gear touch returns to front drive.
		Assert.Equal(1000, Teker("backLeftWheel").brakeTorque);
		Assert.Equal(0, Teker("FrontLeftWheel").brakeTorque);
		Oyna("touch 790 50 began", "");
		Assert.Equal(Ileri, Teker("FrontLeftWheel").motorTorque, 3);
		Assert.Equal(0, Teker("backLeftWheel").brakeTorque);
		Oyna("touch 580 50 began", "");
		Assert.Equal(1000, Teker("FrontRightWheel").brakeTorque);
		Oyna("touch 790 50 began", "touch 790 300 began", "touch 790 50 began", "");
		Assert.Equal(Ileri * -0.7f, Teker("backRightWheel").motorTorque, 3);
		Assert.Equal(0, Teker("FrontRightWheel").motorTorque);
		Oyna("touch 790 300 began", "touch 790 50 began", "");
		Assert.Equal(0, Teker("backRightWheel").motorTorque);
		Assert.Equal(Ileri, Teker("FrontRightWheel").motorTorque, 3);
	}

	[Fact]
	public void Hiz_siniri_surulen_tekerleri_durdurur()
	{
		Ac("level_1");
		// Forward torque is cut at speed 7. In reverse, speed 2 still drives but 4 cuts, so the
		// reverse limit lies between those two speeds.
		Oyna("touch 790 50 began", "speed Camion 7");
		Assert.Equal(0, Teker("FrontLeftWheel").motorTorque);
		Assert.Equal(0, Teker("FrontRightWheel").motorTorque);
		Oyna("touch 790 300 began", "touch 790 50 began", "speed Camion 2");
		Assert.NotEqual(0, Teker("backLeftWheel").motorTorque);
		Oyna("speed Camion 4");
		Assert.Equal(0, Teker("backLeftWheel").motorTorque);
	}

	[Fact]
	public void Motor_sesi_ve_vitesler_devire_gore_degisir()
	{
		Ac("level_1");
		// At 500 rpm in first gear the pitch is 500 × 4.31 / 3000 + 1, about 1.718. At 2000 rpm
		// the pitch reads exactly 2 and the torque is 230 / 1.41 ≈ 163.1, the fourth ratio. 100
		// rpm keeps that gear, while 300 rpm returns to first.
		Oyna("touch 790 50 began", "rpm 500");
		Assert.Equal(500 * 4.31f / 3000 + 1, Camion.audio.pitch, 3);
		Oyna("rpm 2000");
		Assert.Equal(2, Camion.audio.pitch);
		Assert.Equal(230 / 1.41f, Teker("FrontLeftWheel").motorTorque, 3);
		Oyna("rpm 100");
		Assert.Equal(230 / 1.41f, Teker("FrontLeftWheel").motorTorque, 3);
		Oyna("rpm 300");
		Assert.Equal(Ileri, Teker("FrontLeftWheel").motorTorque, 3);
	}

	[Fact]
	public void Direksiyon_on_tekerleri_cevirir_ve_birakilinca_doner()
	{
		Ac("level_1");
		Oyna("touch 60 60 began", "touch 180 60 moved", "");
		Assert.Equal(-7.5f, Teker("FrontLeftWheel").steerAngle, 3);
		// The wheel returns gradually after release; 23 steps later the steer angle is -2/12.
		Oyna("touch 180 60 stationary 790 50 ended", "touch 600 60 ended", "*23");
		Assert.Equal(-2 / 12f, Teker("FrontRightWheel").steerAngle, 3);
	}

	[Fact]
	public void Direksiyon_360_ile_sinirlidir()
	{
		Ac("level_1");
		// The drag goes once round and a quarter more, and it clamps at -30. A quarter turn back
		// gives -22.5, so the expected values fit a steer of minus one twelfth of the wheel angle.
		Oyna("touch 180 120 began", "touch 120 180 moved", "touch 60 120 moved", "touch 120 60 moved", "touch 180 120 moved", "touch 120 180 moved", "");
		Assert.Equal(-30, Teker("FrontLeftWheel").steerAngle, 3);
		Oyna("touch 180 120 moved", "");
		Assert.Equal(-22.5f, Teker("FrontLeftWheel").steerAngle, 3);
	}

	[Fact]
	public void Dorse_baglanir_ve_cozulur()
	{
		Ac("level_1");
		var joint = Bul<ConfigurableJoint>("Acoplado");
		// Until OnTriggerStay arrives from EngancheAcoplado, the hitch button does nothing. After
		// it, a press connects the joint on Acoplado to the truck's Rigidbody and moves the camera
		// from z -10 to -20. A second press undoes both, and OnTriggerExit disables the button.
		Oyna("touch 400 420 began");
		Assert.False(Camion.AttachedTrailer);
		Oyna("send EngancheCamion OnTriggerStay EngancheAcoplado");
		Assert.True(Bul<GUITexture>("BotonEnganche").enabled);
		Oyna("touch 400 420 began");
		Assert.True(Camion.AttachedTrailer);
		Assert.Same(Camion.rigidbody, joint.connectedBody);
		Assert.Equal(-20, Bul("Main Camera").transform.position.z, 3);
		Oyna("touch 400 420 began");
		Assert.False(Camion.AttachedTrailer);
		Assert.Null(joint.connectedBody);
		Assert.Equal(-10, Bul("Main Camera").transform.position.z, 3);
		Oyna("send EngancheCamion OnTriggerExit EngancheAcoplado");
		Assert.False(Bul<GUITexture>("BotonEnganche").enabled);
	}

	[Fact]
	public void Kazaninca_sonuc_gosterilir_frenlenir_bariyer_durur()
	{
		Ac("level_1");
		// A trigger from Ground does not end the level. WinPoint does: it shows siguiente, brakes
		// the back wheels with 1000 and stops the barrier going up.
		Oyna("touch 790 50 began", "send Camion OnTriggerEnter Ground");
		Assert.False(LevelManager.gameEnded);
		Oyna("send Camion OnTriggerEnter WinPoint");
		Assert.True(LevelManager.gameEnded);
		Assert.True(Bul("siguiente").activeInHierarchy);
		Assert.Equal(1000, Teker("backLeftWheel").brakeTorque);
		Assert.False(Bul<Animation>("barrierTube").IsPlaying("BarrierUp"));
	}

	[Fact]
	public void Dorse_gereken_seviye_dorsesiz_kazanilmaz()
	{
		Ac("level_2");
		// level_2 sets requiereAcoplado, so WinPoint alone shows no result until the trailer is
		// hitched.
		Oyna("send Camion OnTriggerEnter WinPoint");
		Assert.False(Bul("Resultado").active);
		Oyna("send EngancheCamion OnTriggerStay EngancheAcoplado", "touch 400 420 began", "send Camion OnTriggerEnter WinPoint");
		Assert.True(Bul("Resultado").active);
	}

	[Fact]
	public void Carpinca_ses_ve_mesaj()
	{
		Ac("level_1");
		// Console output is captured so the test can check the logged crash sound.
		var yazi = new StringWriter();
		Console.SetOut(yazi);
		// Collisions with Ground and Acoplado do not end the game. Barrier does, with the crash
		// sound, the message and the menu button, but no siguiente.
		Oyna("send Camion OnCollisionEnter Ground", "send Camion OnCollisionEnter Acoplado");
		Assert.False(LevelManager.gameEnded);
		Oyna("send Camion OnCollisionEnter Barrier");
		Assert.Contains("sound: Camion plays CrashSound", yazi.ToString());
		Assert.Equal("Oh no, you have crashed!", Bul<GUIText>("mensaje").text);
		Assert.True(Bul("menu").activeInHierarchy);
		Assert.False(Bul("siguiente").activeInHierarchy);
	}

	[Fact]
	public void Sonuc_dugmeleri_menu_tekrar_sonraki()
	{
		Ac("level_1");
		// Retry at (400, 170) reloads level_1 and leaves carxx at 2. Next at (540, 170) passes
		// through loading and then level_2, with carxx at 1. After a crash, next does nothing.
		// Menu at (250, 170) opens main_menu and turns carxx from 5 into 1.
		Oyna("send Camion OnTriggerEnter WinPoint", "touch 400 300 began", "touch 400 170 began");
		Assert.Equal("level_1", Sahnede);
		Assert.Equal(2, PlayerPrefs.GetInt("carxx", 0));
		Assert.False(LevelManager.gameEnded);
		Oyna("", "send Camion OnTriggerEnter WinPoint", "touch 540 170 began");
		Assert.Equal("loading", Sahnede);
		Assert.Equal(1, PlayerPrefs.GetInt("carxx", 0));
		Oyna("");
		Assert.Equal("level_2", Sahnede);
		Oyna("", "send Camion OnCollisionEnter Barrier", "touch 540 170 began");
		Assert.Equal("level_2", Sahnede);
		PlayerPrefs.SetInt("carxx", 5);
		Oyna("touch 250 170 began");
		Assert.Equal("main_menu", Sahnede);
		Assert.Equal(1, PlayerPrefs.GetInt("carxx", 0));
	}

	[Fact]
	public void Masaustunde_dugmeler_fareyle_calisir()
	{
		// On the Windows player the buttons answer clicks. One click on the direction button at
		// 580 turns the target 1.8 degrees, one step of the 90-degrees-in-50-steps rate. A touch
		// on retry leaves carxx at 0 after the click.
		Ac("level_1", RuntimePlatform.WindowsPlayer);
		Oyna("send EngancheCamion OnTriggerStay EngancheAcoplado", "click 400 420");
		Assert.True(Camion.AttachedTrailer);
		Oyna("click 580 430");
		Assert.Equal(1.8f, Bul("cameraTarget").transform.eulerAngles.y, 3);
		Oyna("send Camion OnTriggerEnter WinPoint", "touch 400 170 began");
		Assert.Equal("level_1", Sahnede);
		Oyna("click 400 170");
		Assert.Equal("level_1", Sahnede);
		Assert.Equal(0, PlayerPrefs.GetInt("carxx", 0));
		Ac("main_menu", RuntimePlatform.WindowsPlayer);
		Oyna("click 400 140");
		Assert.Equal("main_menu2", Sahnede);
	}

	[Fact]
	public void Bariyer_kalkar_bekler_iner()
	{
		Ac("level_1");
		// The barrier is going up at 4.9 s, going down by 5.1 s and going up again 5 s later.
		var tup = Bul<Animation>("barrierTube");
		Oyna("wait 4.9");
		Assert.True(tup.IsPlaying("BarrierUp"));
		Oyna("wait 0.2");
		Assert.True(tup.IsPlaying("BarrierDown"));
		Oyna("wait 5");
		Assert.True(tup.IsPlaying("BarrierUp"));
	}

	[Fact]
	public void Kamera_dugmeleri_hedefi_dondurur_ve_ustten_gosterir()
	{
		Ac("level_1");
		// Holding the button at 580 for 50 steps turns the target 90 degrees, 1.8 per step, and
		// dims izquierda to 0.35. Sliding onto the button at 500 for 25 steps turns it back by 45
		// degrees. The button at 660 switches to the top camera and hides Main Camera and gui.
		Oyna("touch 580 430 stationary *50");
		Assert.Equal(90, Bul("cameraTarget").transform.eulerAngles.y, 1);
		Assert.Equal(0.35f, Bul<GUITexture>("izquierda").color.a);
		Oyna("touch 500 430 moved *25");
		Assert.Equal(45, Bul("cameraTarget").transform.eulerAngles.y, 1);
		Oyna("touch 660 430 began");
		Assert.True(Bul("camerayukari").active);
		Assert.False(Bul("Main Camera").active);
		Assert.False(Bul("gui").active);
		Oyna("");
		Assert.Equal(0.2f, Bul<GUITexture>("benim").color.a);
	}

	[Fact]
	public void Kamera_degistirme_dokunusla_gidip_gelir()
	{
		Ac("level_1");
		// (30, 370) falls inside the cameraa inset, which on 800 x 480 is (2, 480 - 480 / 3.5 ≈
		// 342.9, 66.7, 66.7). Each touch toggles between the two cameras.
		Oyna("touch 30 370 began");
		Assert.True(Bul("camerayukari").active);
		Assert.False(Bul("Main Camera").active);
		Oyna("touch 30 370 began");
		Assert.False(Bul("camerayukari").active);
		Assert.True(Bul("Main Camera").active);
	}

	[Fact]
	public void Fare_hedef_etrafinda_doner_yakinlasir_donar()
	{
		Ac("level_1", RuntimePlatform.WindowsPlayer);
		// A mouse move of 50 in x turns the orbit 25 degrees at distance 10, and a scroll of 0.1
		// brings it to 9. After rclick, mouse motion leaves the angle at 25. A second rclick frees
		// it, and a large downward move stops the tilt at 80.
		var t = Bul("OrbitCamera").transform;
		Oyna("mouse 50 0");
		Assert.Equal(25, t.eulerAngles.y, 3);
		Assert.Equal(10, t.position.magnitude, 3);
		Oyna("scroll 0.1");
		Assert.Equal(9, t.position.magnitude, 3);
		Oyna("rclick", "mouse 100 0");
		Assert.Equal(25, t.eulerAngles.y, 3);
		Oyna("rclick", "mouse 100 -500");
		Assert.Equal(80, t.eulerAngles.x, 3);
	}

	[Fact]
	public void Dugmeler_ekran_boyutuna_gore_yerlesir()
	{
		Ac("level_1", genislik: 1280, yukseklik: 720);
		Oyna("send Camion OnTriggerEnter WinPoint");
		// Every rect scales with 1280 x 720. The square side is 1280 / 6.5 ≈ 196.9, and menu sits
		// at a quarter of each side, (320, 180).
		float kare = 1280 / 6.5f;
		Assert.Equal(new Rect(320, 180, kare, kare), Bul<GUITexture>("menu").pixelInset);
		Assert.Equal(new Rect(555, 180, kare, kare), Bul<GUITexture>("repetir").pixelInset);
		Assert.Equal(new Rect(640 + 142, 180, kare, kare), Bul<GUITexture>("siguiente").pixelInset);
		Assert.Equal(new Rect(640 - 1280 / 3.5f, 720 / 5f, 1280 / 1.7f, 720 / 1.5f), Bul<GUITexture>("kutu").pixelInset);
		Assert.Equal(new Rect(640 - 1280 / 7.5f, 360 + 720 / 25f, 1280 / 3.5f, 1280 / 11f), Bul<GUITexture>("yildiz").pixelInset);
		Assert.Equal(new Rect(2, 720 - 720 / 3.5f, 1280 / 12f, 1280 / 12f), Bul<GUITexture>("cameraa").pixelInset);
	}

	[Fact]
	public void Menu_duzeni_ekran_boyutuna_gore()
	{
		Ac("main_menu");
		// Each layout has its own rule. main_menu picks buyuk at 800 wide and kucuk at 700 wide.
		// main_menu2 drops buyuk at 350 high but keeps it at 700 wide.
		Assert.True(Bul("buyuk").active);
		Assert.False(Bul("kucuk").active);
		Ac("main_menu", genislik: 700);
		Assert.True(Bul("kucuk").active);
		Ac("main_menu2", yukseklik: 350);
		Assert.False(Bul("buyuk").active);
		Ac("main_menu2", genislik: 700);
		Assert.True(Bul("buyuk").active);
	}

	[Fact]
	public void Menu_dugmeleri_menuler_arasinda_gecirir()
	{
		Ac("main_menu");
		// The switch button spans x 340 to 460, as set in AnaMenu. So (200, 140) misses, and (400,
		// 140) goes to the other menu and then back.
		Oyna("touch 200 140 began");
		Assert.Equal("main_menu", Sahnede);
		Oyna("touch 400 140 began");
		Assert.Equal("main_menu2", Sahnede);
		Oyna("", "touch 400 140 began");
		Assert.Equal("main_menu", Sahnede);
	}

	[Fact]
	public void Fps_ortalamayi_gosterir_metinsiz_kapanir()
	{
		Ac("level_1");
		// bos has no GUIText, so its fps_goster ends up disabled. The scene's own counter shows
		// 50.00 after half a second.
		var bos = new GameObject("bos").AddComponent<fps_goster>();
		Oyna("wait 0.5");
		Assert.Equal("50.00", Bul<GUIText>("fps").text);
		Assert.False(bos.enabled);
	}

	[Fact]
	public void Baglanti_yoksa_anasayfaya_gecer()
	{
		Ac("giris");
		// Without a reachable server the scene moves on to anasayfaa.
		Assert.Equal("anasayfaa", Sahnede);
	}

	[Fact]
	public void Baglanti_varsa_pencereyi_ortalar()
	{
		// Port 0 lets the system choose a free port. The background task accepts one client, reads
		// 16 bytes of its request and answers 200 with an empty body. ReadExactly throws if the
		// stream ends before 16 bytes arrive.
		var dinleyici = new TcpListener(IPAddress.Loopback, 0);
		dinleyici.Start();
		Task.Run(() =>
		{
			using var istemci = dinleyici.AcceptTcpClient();
			var akis = istemci.GetStream();
			akis.ReadExactly(new byte[16]);
			akis.Write("HTTP/1.1 200 OK\r\nContent-Length: 0\r\n\r\n"u8);
		});
		// The address is built from the chosen port. One step later the scene is still giris, with
		// the dialog shown and loading hidden.
		Ac("giris", adres: "http://127.0.0.1:" + ((IPEndPoint)dinleyici.LocalEndpoint).Port + "/");
		Oyna("");
		dinleyici.Stop();
		Assert.Equal("giris", Sahnede);
		Assert.True(Bul("resim").active);
		Assert.False(Bul("loading").active);
		// The dialog is centred: width 800 / 1.4 ≈ 571.4, x = 400 - 285.7 ≈ 114.3 and height 480 /
		// 1.6 = 300. Its two buttons sit at x 290 and 410.
		Assert.Equal(new Rect(400 - 800 / 1.4f / 2, 100, 800 / 1.4f, 480 / 1.6f), Bul<GUITexture>("resim").pixelInset);
		Assert.Equal(290, Bul<GUITexture>("indir").pixelInset.x);
		Assert.Equal(410, Bul<GUITexture>("kapat").pixelInset.x);
	}
}
