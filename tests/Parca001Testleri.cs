/*
 * Drives part 001 levels with scripted input and checks the truck, steering, cameras, timer,
 * pause, crash and goal flow against fixed values. Each test opens a scene by name: a bare number,
 * which Sahneler turns into a part 001 level, or "Menu" or "level_1". It then plays touches, waits
 * and sent messages through Oyna and reads objects by name with Bul. Those names are the objects
 * Sahneler creates, many of them named by Doldur after the behaviours' fields.
 */
using UnityEngine;
using Xunit;

/// <summary>Part 001 on an 800 x 480 touch screen: gas at (790, 50), brake at (580, 50), gear at (790, 300).</summary>
public class Parca001Testleri : Sahne
{
	/// <summary>
	/// The engine pitch of the truck's AudioSource; at rest the tests expect 0.2.
	/// </summary>
	static float Pitch => Bul<AudioSource>("tirana").pitch;
	static string Aci => Bul<GUIText>("txt").text;

	[Fact]
	public void Gaz_hizi_artirir_ve_tir_ilerler()
	{
		Ac("1");
		// Holding gas through the *99 step lifts the pitch from 0.2 to 0.3, moves the truck
		// towards +z and turns the wheel. Another 150 steps reach 0.4.
		Oyna("touch 790 50 began", "*99");
		Assert.Equal(0.3f, Pitch, 3);
		Assert.True(Bul("tirana").transform.position.z > 0);
		Assert.NotEqual(0, Bul("sagonteker").transform.eulerAngles.x);
		Oyna("*150");
		Assert.Equal(0.4f, Pitch, 3);
	}

	[Fact]
	public void Vites_geri_sesi_calar_fren_ve_bosta_sifira_iner()
	{
		Ac("1");
		// A gear touch shows vites2, and with gas the reverse sound plays. Releasing gas and
		// braking brings the pitch back to 0.2 and stops that sound. The last sequence ends at
		// 0.205 rather than 0.2.
		Oyna("touch 790 300 began", "touch 790 50 began", "*9");
		Assert.Contains("vites2", Ekran);
		Assert.Equal(0.21f, Pitch, 3);
		Assert.True(Bul("reverseObject").audio.isPlaying);
		Oyna("touch 790 50 ended", "touch 580 50 began", "*3");
		Assert.Equal(0.2f, Pitch, 3);
		Assert.False(Bul("reverseObject").audio.isPlaying);
		Oyna("touch 580 50 ended", "touch 790 300 began", "touch 790 50 began", "*9", "touch 790 50 ended", "*4");
		Assert.Equal(0.205, Pitch, 0.0001);
	}

	[Fact]
	public void Gaz_onu_basan_parmak_nerede_kalkarsa_biter()
	{
		Ac("1");
		// The finger that pressed gas slides away and lifts elsewhere. Gas must still end with it,
		// so the pitch drops back to 0.2.
		Oyna("touch 790 50 began", "touch 790 50 stationary 400 300 ended");
		Assert.Equal(0.202f, Pitch, 3);
		Oyna("touch 400 300 ended", "*9");
		Assert.Equal(0.2f, Pitch, 3);
	}

	[Fact]
	public void Direksiyon_doner_tiri_cevirir_ve_birakilinca_ortalanir()
	{
		Ac("1");
		// With gas held, a 48-px drag on the wheel reads as 36 degrees and turns the truck.
		// Lifting the finger and waiting 10 steps recentres the reading to 0.
		Oyna("touch 790 50 began", "*50", "touch 60 180 began", "touch 60 180 moved", "touch 108 180 moved", "");
		Assert.Equal("aci : 36", Aci);
		Assert.True(Bul("tirana").transform.eulerAngles.y > 0);
		Oyna("touch 300 300 ended", "*10");
		Assert.Equal("aci : 0", Aci);
	}

	[Fact]
	public void Direksiyon_360_ile_sinirlidir()
	{
		Ac("1");
		// The drag runs round the wheel's edge, and the reading must stop at 360 however far it
		// goes.
		Oyna("touch 1 121 began", "touch 1 121 moved", "touch 119 239 moved", "touch 121 239 moved", "touch 239 121 moved",
			"touch 239 119 moved", "touch 121 1 moved", "");
		Assert.Equal("aci : 360", Aci);
	}

	[Fact]
	public void Kamera_surukleyince_doner_egim_0_70_arasi()
	{
		Ac("1");
		// A 100-px drag to the right turns kamerakuresi 50 degrees. A 100-px upward drag would
		// pass the 70-degree tilt limit, so sphere reads 70. After kasatetik fires, the same drag
		// to the left turns kamerakuresi2 to -50, which is read back as 310 on the 0..360 scale.
		Oyna("touch 400 300 began", "touch 500 300 moved");
		Assert.Equal(50, Bul("kamerakuresi").transform.localEulerAngles.y, 2);
		Oyna("touch 500 200 moved");
		Assert.Equal(70, Bul("sphere").transform.eulerAngles.x, 2);
		Oyna("send kasatetik OnTriggerEnter", "touch 400 300 began", "touch 300 300 moved");
		Assert.Equal(310, Bul("kamerakuresi2").transform.localEulerAngles.y, 2);
	}

	[Fact]
	public void Sure_biter_ve_menu_gelir()
	{
		Ac("1");
		// One second of waiting takes the timer from 60 to 59. After the full 60 seconds the text
		// is empty and "Time is Over" shows. (400, 360) restarts the timer at 60, and after a
		// second timeout (400, 240) leads to Menu.
		Oyna("wait 1");
		Assert.Equal("59", Bul<GUIText>("sure").text);
		Oyna("wait 59");
		Assert.Equal("", Bul<GUIText>("sure").text);
		Assert.Contains("Time is Over", Ekran);
		Oyna("touch 400 360 began");
		Assert.Equal("60", Bul<GUIText>("sure").text);
		Oyna("wait 61", "touch 400 240 began");
		Assert.Equal("Menu", Sahnede);
	}

	[Fact]
	public void Duraklat_zamani_durdurur_ve_devam_ettirir()
	{
		Ac("1");
		// The button at (40, 440) pauses by setting timeScale to 0, so two seconds of waiting
		// leave the timer at 60. Resume restores timeScale to 1, and Main Menu also restores it
		// before leaving.
		Oyna("touch 40 440 began", "wait 2");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { "", "Resume Game", "Restart Game", "Main Menu" }, Ekran);
		Assert.Equal("60", Bul<GUIText>("sure").text);
		Oyna("touch 400 360 began", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("59", Bul<GUIText>("sure").text);
		Oyna("touch 40 440 began", "touch 400 120 began");
		Assert.Equal("Menu", Sahnede);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Carpinca_CRASHED_ve_yeniden_baslar()
	{
		// In level 3, a trigger on the truck counts as a crash and freezes time. Retry reloads "3"
		// with time back at 1. The kasakazayapti message then leads to the same menu button.
		Ac("3");
		Oyna("send tirana OnTriggerEnter");
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("CRASHED", Ekran);
		Oyna("touch 400 360 began", "");
		Assert.Equal("3", Sahnede);
		Assert.Equal(1, Time.timeScale);
		Oyna("send tirana kasakazayapti", "touch 400 240 began");
		Assert.Equal("Menu", Sahnede);
	}

	[Fact]
	public void Dorse_baglaninca_kamera_degisir_ve_dorse_doner()
	{
		Ac("1");
		// Firing kasatetik swaps camera1 for camera2 and leaves the pitch at rest. Driving and
		// steering afterwards turn the rear tyres and kasakiliti.
		Oyna("touch 790 50 began", "*20", "touch 790 50 ended", "send kasatetik OnTriggerEnter");
		Assert.False(Bul("camera1").active);
		Assert.True(Bul("camera2").active);
		Assert.Equal(0.2f, Pitch, 3);
		Oyna("touch 790 50 began", "touch 60 180 began", "touch 60 180 moved", "touch 108 180 moved", "*50");
		Assert.NotEqual(0, Bul("arkalastik1").transform.eulerAngles.x);
		Assert.NotEqual(0, Bul("kasakiliti").transform.eulerAngles.y);
	}

	[Fact]
	public void Dort_hedef_tamamlaninca_sonraki_seviye()
	{
		Ac("4");
		// Four goal messages after three seconds, with p1 withdrawn in between, are not enough.
		// Once p1 is confirmed again, the result shows the elapsed 3 seconds, and (400, 360) loads
		// the next number, 5.
		Oyna("wait 3", "send tirana p1onay", "send tirana p2onay", "send tirana p3onay", "send tirana p1iptal", "send tirana p4onay");
		Assert.DoesNotContain("Next Level", Ekran);
		Oyna("send tirana p1onay");
		Assert.Contains("COMPLETED IN 3 SECONDS", Ekran);
		Oyna("touch 400 360 began");
		Assert.Equal("5", Sahnede);
	}

	[Fact]
	public void Sarisiyah_saniye_sonra_sallanir()
	{
		Ac("1");
		// The rocking part is still before the first second. The later windows check that it
		// swings out to between 55 and 70 degrees and then comes back.
		Oyna("wait 0.8");
		Assert.Equal(0, Bul("sarisiyah").transform.localEulerAngles.z, 2);
		Oyna("wait 2");
		Assert.InRange(Bul("sarisiyah").transform.localEulerAngles.z, 18, 20);
		Oyna("wait 10");
		Assert.InRange(Bul("sarisiyah").transform.localEulerAngles.z, 55, 70);
		Oyna("wait 10");
		Assert.InRange(Bul("sarisiyah").transform.localEulerAngles.z, 30, 45);
	}

	[Fact]
	public void Baslik_ortalanir()
	{
		Ac("Menu");
		// x = (800 - 310) / 2 = 245 centres the 310-wide title that Sahneler.Menu sets up.
		Assert.Equal(new Rect(245, 410, 310, 50), Bul<GUITexture>("baslik").pixelInset);
	}

	[Fact]
	public void Reklam_yalniz_belli_sayilarda_gosterilir()
	{
		// Without carxx the ad is not loaded. With carxx at 2 and a reload, it is loaded within
		// three steps.
		Ac("level_1");
		Assert.False(reklamiste.reklamObjesi.IsLoaded());
		PlayerPrefs.SetInt("carxx", 2);
		Engine.Load("level_1");
		Oyna("*3");
		Assert.True(reklamiste.reklamObjesi.IsLoaded());
	}
}
