/*
 * Drives a touch-controlled truck through one level. Update turns touches into a steering angle
 * (direksiyonaci), a gear flag and held gas and brake buttons, builds a signed speed hiz from
 * them, moves tirana forward and spins the wheels. FixedUpdate turns tirana around silindir by
 * angle times speed, and once tirkasasitamam has linked the kasa parts it also swings kasakiliti
 * around kasasilindir. OnGUI draws the controls on the same screen rectangles that Update tests,
 * flipped because GUI y runs down while touch y runs up, and shows one full-screen menu for
 * completion, crash, pause or time up. Crash, pause and time up each set Time.timeScale to 0 and
 * stop Update's driving, and completion needs all four cubuk flags set through p1onay to p4onay.
 */
using UnityEngine;
using System;

[Serializable]
public class hareket : MonoBehaviour
{
	/// <summary>
	/// Rewritten with the current steering angle on every fixed step.
	/// </summary>
	public GUIText txt;

	public GameObject arkalastik1;
	public GameObject tirana;
	public GameObject arkalastik2;
	public GameObject arkalastik3;
	public GameObject arkalastik4;
	public GameObject lastik1;
	public GameObject reverseObject;
	public GameObject kasa;
	public GameObject tirkiliti;
	public GameObject kasakiliti;
	public GameObject kasasilindir;
	public GameObject lastik3;
	public Texture frenTexture;
	public Texture gazTexture;
	public GUISkin MenuSkin;
	public Texture direksiyon;
	/// <summary>
	/// Set only by tirkasasitamam; once true, FixedUpdate spins the arkalastik wheels and swings
	/// kasakiliti, Update pins kasakiliti to tirkiliti, and camera drags move kamerakuresi2 and
	/// sphere2.
	/// </summary>
	public bool tirkasasibaglimi = false;
	private bool pausemi = false;
	public GameObject kamerakuresi2;
	public GameObject sphere2;
	public Camera camera1;
	public Camera camera2;
	public Texture pause;
	public Texture vites1;
	/// <summary>
	/// Angles and touch point captured when a camera drag begins; the fields ending in 1 serve
	/// sphere2 and kamerakuresi2, so either pair can be dragged from its own start.
	/// </summary>
	private double kamerailky1;
	private double kamerailkx1;
	private int kamerailkdokunmax1;
	private int kamerailkdokunmay1;
	private int kameradokunmax1;
	private int kameradokunmay1;
	private int kamerailkdokunmax;
	private int kamerailkdokunmay;
	private int kameradokunmax;
	private int kameradokunmay;
	private bool kamerailkdokunmami = false;
	private double kamerailky;
	private double kamerailkx;
	public GameObject silindir;
	private double spheresayisi = 0;
	public GameObject sphere;
	public GameObject kamerakuresi;
	public Texture vites2;
	private bool suredoldumu = false;
	private int sayigeri;
	private GUIText countdown;
	public GameObject sagonteker;
	public GameObject solonteker;
	public GameObject solarkateker;
	public GameObject sagarkateker;


	private Texture hangivitesTexture;
	/// <summary>
	/// True lets gas raise hiz toward 0.20, false lets it lower hiz toward -0.12.
	/// </summary>
	private bool vites = true;
	private bool frendugme = false;
	private bool hizdugme = false;
	/// <summary>
	/// Signed speed, positive forward and negative in reverse; it changes by fixed steps per Update
	/// frame, not scaled by deltaTime.
	/// </summary>
	private double hiz;
	private bool direksiyondami = false;
	/// <summary>
	/// Finger ids are kept so that lifting the same finger releases its control even off the
	/// button.
	/// </summary>
	private int frenparmak;
	private int hizparmak;
	private int direksiyonparmak;
	/// <summary>
	/// Degrees, clamped to ±360 while dragged; it sets the drawn wheel's rotation, the front
	/// wheels' yaw and the turn rate.
	/// </summary>
	private double direksiyonaci;
	/// <summary>
	/// Angle at the start of the current drag segment; the new angle is deger plus the drag offset.
	/// </summary>
	private double deger;
	private bool kaza = false;
	private double ilkdokunmax;
	private double ilkdokunmay;
	private double dokunmax;
	private double dokunmay;
	/// <summary>
	/// Mark which quadrant of the steering square the drag is in; entering another quadrant rebases
	/// the start point and deger, so the angle goes on from where it was instead of jumping.
	/// </summary>
	private bool ilkkeza = false;
	private bool ilkkezb = false;
	private bool ilkkezc = false;
	private bool ilkkezd = false;
	private int ilksayi;
	private bool cubuk1onay = false;
	private bool cubuk2onay = false;
	private bool cubuk3onay = false;
	private bool cubuk4onay = false;
	private AndroidJavaClass javaClass3;
	private AndroidJavaClass javaClass7;
	/// <summary>
	/// Remembers whether the reverse sound was started, so Play and Pause run only when hiz changes
	/// sign.
	/// </summary>
	private int gerisesi;
	
	public void Start(){
		hangivitesTexture = vites1;
		// The engine sound starts after 3 seconds and is restarted from its start every 10
		// seconds.
		InvokeRepeating("motorsesinibaslat", 3F, 10F);
		InvokeRepeating("gerisayim",1,1);
		// The label must hold an integer or int.Parse throws; ilksayi keeps the start value so the
		// completion menu can show the elapsed seconds.
		sayigeri = int.Parse(countdown.text);
		ilksayi = int.Parse(countdown.text);
	}
	
	public void Awake(){
		// Awake runs before Start, so countdown is found before Start parses it.
		countdown = (GUIText) GameObject.FindWithTag ("Finish").GetComponent(typeof(GUIText));
		// The crash and time-up menus reload the scene with timeScale still 0; this restores it.
		Time.timeScale = 1;
	}

	public void FixedUpdate() {
		txt.text = "aci : " + direksiyonaci;
		if (tirkasasibaglimi) {
			arkalastik1.transform.Rotate (Vector3.left * (float) hiz * 100);
			arkalastik2.transform.Rotate (Vector3.right * (float) hiz * 100);
			arkalastik3.transform.Rotate (Vector3.left * (float) hiz * 100);
			arkalastik4.transform.Rotate (Vector3.right * (float) hiz * 100);
			tirkiliti.transform.LookAt (kasasilindir.transform);
			// Quaternion.Angle is never negative, so the side tirkiliti faces after LookAt picks
			// the sign; 20 degrees apart at hiz 0.2 gives 0.4 degrees per fixed step.
			if (tirkiliti.transform.localEulerAngles.y >= 180) {
				kasakiliti.transform.RotateAround (kasasilindir.transform.position, Vector3.up,
				            (float)((Quaternion.Angle (kasa.transform.rotation, this.transform.rotation) * hiz) / -10));
			} else {
				kasakiliti.transform.RotateAround (kasasilindir.transform.position, Vector3.up,
				            (float)((Quaternion.Angle (kasa.transform.rotation, this.transform.rotation) * hiz) / 10));
			}
		}
		
		// At angle 360 and hiz 0.2 the truck turns 1.2 degrees per fixed step; a negative angle or
		// reverse speed flips the turn, and a zero angle or zero speed gives none.
		if (direksiyonaci > 0) {
			tirana.transform.RotateAround (silindir.transform.position, Vector3.up, (float)((direksiyonaci * hiz) / 60));
		}
		else if (direksiyonaci < 0) {
			tirana.transform.RotateAround (silindir.transform.position, Vector3.up, (float)((direksiyonaci * hiz) / 60));
		}
		
	}
	
	public void Update(){
		
		if (hiz < 0) {
			if(gerisesi == 0){
				reverseObject.audio.Play();
			}
			gerisesi = 1;
		}
		else {
			if(gerisesi == 1){
				reverseObject.audio.Pause();
			}
			gerisesi = 0;
		}
		// Completion is not tested here; it stops movement only through OnGUI setting timeScale to
		// 0, which makes Time.deltaTime zero in the Translate below.
		if (suredoldumu == false && pausemi == false && kaza == false) {
			// Front wheels yaw a tenth of the steering angle, so 360 gives 36 degrees.
			lastik1.transform.localEulerAngles = new Vector3 (0, (float)(direksiyonaci / 10), 0);
			lastik3.transform.localEulerAngles = new Vector3 (0, (float)(direksiyonaci / 10), 0);
			sagarkateker.transform.Rotate (Vector3.left * (float)hiz * 100);
			solarkateker.transform.Rotate (Vector3.right * (float)hiz * 100);
			sagonteker.transform.Rotate (Vector3.left * (float)hiz * 100);
			solonteker.transform.Rotate (Vector3.right * (float)hiz * 100);
			// Released wheel recenters by 4 per frame: 10 goes to 6 then 2 and stops; -7 goes to
			// -3 and stops, since the test needs below -3.
			if (direksiyondami == false) {
					if (direksiyonaci < -3) {
						direksiyonaci += 4;
					} else if (direksiyonaci > 3) {
						direksiyonaci -= 4;
					}
			
			}
			if (Input.touchCount != 0) {
				for(int i = 0;i < Input.touchCount;i++) {
					Touch touch = Input.touches[i];
					if(touch.phase.Equals(TouchPhase.Began)){
							// Gear toggles only on Began, so a held finger flips it once; the
							// region, right seventh and touch y from half to three quarters of the
							// height, is the gear button OnGUI draws at GUI y h/4 to h/2.
							if(touch.position.x > Screen.width * 6/7){
							if (touch.position.x < Screen.width){
								if(touch.position.y > Screen.height/2){
									if (touch.position.y < Screen.height*3/4){
									if(vites){
											vites = false;
											hangivitesTexture = vites2;
										}
										else{
											vites = true;
											hangivitesTexture = vites1;
										}
									}
								}
							}
						}
						// Both x and y bounds use Screen.height, making a square of side height/2
						// at the bottom left, the same square as the wheel texture in OnGUI.
						if(touch.position.x > 0){
							if (touch.position.y < Screen.height/2){
								if(touch.position.x < Screen.height/2){
									if (touch.position.y > 0){
										this.ilkdokunmax = touch.position.x;
										this.ilkdokunmay = touch.position.y;
										direksiyondami = true;
										direksiyonparmak = touch.fingerId;
										deger = direksiyonaci;
									}
								}
							}
						}
						// Integer arithmetic: at width 1400 the brake spans x 900 to 1133 in the
						// bottom quarter, matching the button drawn at 9/14 width with width/6
						// size.
						if (touch.position.x < Screen.width*34/42){
							if (touch.position.x > Screen.width*27/42){
								if (touch.position.y < Screen.height/4){
									frendugme = true;
									frenparmak = touch.fingerId;
								}
							}
						}
						if (touch.position.x > Screen.width*6/7){
							if (touch.position.x < Screen.width){
								if (touch.position.y < Screen.height/4){
									hizdugme = true;
									hizparmak = touch.fingerId;
								}
							}
						}
						// A touch starting in none of the four control regions begins a camera
						// drag and records both sphere pairs' angles, so whichever pair is active
						// can follow it.
						if ((touch.position.x > Screen.width*6/7 && touch.position.x < Screen.width && touch.position.y > Screen.height/2 && touch.position.y < Screen.height*3/4) || (touch.position.x > 0 && touch.position.y < Screen.height/2 && touch.position.x < Screen.height/2 && touch.position.y > 0) || (touch.position.x < Screen.width*34/42 && touch.position.x > Screen.width*27/42 && touch.position.y < Screen.height/4) || (touch.position.x > Screen.width*6/7 && touch.position.x < Screen.width && touch.position.y < Screen.height/4)) {
							kamerailkdokunmami=false;
						}
						else {
							kamerailkdokunmami = true;
							this.kamerailky=sphere.transform.eulerAngles.x;
							this.kamerailkx = kamerakuresi.transform.localEulerAngles.y;
							this.kamerailkdokunmax = (int)touch.position.x;
							this.kamerailkdokunmay = (int)touch.position.y;
							this.kamerailky1=sphere2.transform.eulerAngles.x;
							this.kamerailkx1 = kamerakuresi2.transform.localEulerAngles.y;
							this.kamerailkdokunmax1 = (int)touch.position.x;
							this.kamerailkdokunmay1 = (int)touch.position.y;
							
						}
					}
					if(touch.phase.Equals(TouchPhase.Moved)){
						
						// Sideways drag adds 400 degrees per screen width (250 px on a 1000 px
						// screen adds 100); upward drag lowers pitch, which is truncated to int
						// and clamped to 0..70.
						if(kamerailkdokunmami){
							if ((touch.position.x > Screen.width*6/7 && touch.position.x < Screen.width && touch.position.y > Screen.height/2 && touch.position.y < Screen.height*3/4) || (touch.position.x > 0 && touch.position.y < Screen.height/2 && touch.position.x < Screen.height/2 && touch.position.y > 0) || (touch.position.x < Screen.width*34/42 && touch.position.x > Screen.width*27/42 && touch.position.y < Screen.height/4) || (touch.position.x > Screen.width*6/7 && touch.position.x < Screen.width && touch.position.y < Screen.height/4)){
								
							}
							else {
								if(tirkasasibaglimi==false){
									double d= kamerailkx + ((touch.position.x - kamerailkdokunmax) / Screen.width * 400);
									Vector3 localEulerAngles = kamerakuresi.transform.localEulerAngles;
									localEulerAngles.y = ( float ) d;
									kamerakuresi.transform.localEulerAngles = localEulerAngles;

									double d2 = kamerailky - (touch.position.y - kamerailkdokunmay) / Screen.height * 400;
									
									float x = Mathf.Clamp((int)d2,0,70);
									Quaternion rotation = sphere.transform.rotation;
									Vector3 eulerAngles = rotation.eulerAngles;
									rotation.eulerAngles = new Vector3(x, eulerAngles.y, eulerAngles.z);
									sphere.transform.rotation = rotation;
								}
								else{
									double d= kamerailkx1 + ((touch.position.x - kamerailkdokunmax1) / Screen.width * 400);
									Vector3 localEulerAngles = kamerakuresi2.transform.localEulerAngles;
									localEulerAngles.y = ( float ) d;
									kamerakuresi2.transform.localEulerAngles = localEulerAngles;
									double d2 = kamerailky1 - (touch.position.y - kamerailkdokunmay1) / Screen.height * 400;
									
									float x = Mathf.Clamp((int)d2,0,70);
									Quaternion rotation = sphere2.transform.rotation;
									Vector3 eulerAngles = rotation.eulerAngles;
									rotation.eulerAngles = new Vector3(x, eulerAngles.y, eulerAngles.z);
									sphere2.transform.rotation = rotation;
								}
							}
						}
						// Four quadrants map the drag to rotation around the square's center, each
						// with its own signs for dx and dy, all scaled by 360 degrees per screen
						// height.
						if((touch.position.x > 0)){
							if((touch.position.y < Screen.height/2)){
								if((touch.position.x < Screen.height/4)){
									if((touch.position.y > Screen.height/4)){
										if (ilkkeza == false){
											ilkkezb = false;
											ilkkezc = false;
											ilkkezd = false;
											ilkdokunmax = touch.position.x;
											ilkdokunmay = touch.position.y;
											ilkkeza = true;
											deger = direksiyonaci;
										}	       		
										dokunmax = touch.position.x;
										dokunmay = touch.position.y;	
										// Example: height 800, dragging 80 px right and 40 px up
										// in this upper-left quadrant gives deger plus 36 plus 18.
										direksiyonaci = (((dokunmax - ilkdokunmax) / Screen.height) * 360) + (((dokunmay - ilkdokunmay) / Screen.height) * 360) + deger;
										if (direksiyonaci > 360){
											direksiyonaci = 360;
										}
										else if(direksiyonaci < -360){
											direksiyonaci = -360;
										}
										// Jumping past the reset below keeps this quadrant's start
										// point for the next Moved event.
										goto exitLoop;
									}
								}
							}
						}
						if((touch.position.x > (Screen.height/4))){
							if((touch.position.y < Screen.height/2)){
								if((touch.position.x < Screen.height/2)){
									if((touch.position.y > Screen.height/4)){
										if (ilkkezb == false){
											ilkkeza = false;
											ilkkezc = false;
											ilkkezd = false;
											ilkdokunmax = touch.position.x;
											ilkdokunmay = touch.position.y;
											ilkkezb = true;
											deger = direksiyonaci;
										}	       		
										dokunmax = touch.position.x;
										dokunmay = touch.position.y;	
										direksiyonaci = (((dokunmax - ilkdokunmax) / Screen.height) * 360) + (((dokunmay - ilkdokunmay) / Screen.height) * -360) + deger;
										if (direksiyonaci > 360){
											direksiyonaci = 360;
										}
										else if(direksiyonaci < -360){
											direksiyonaci = -360;
										}
										goto exitLoop;
									}
								}
							}
						}
						if((touch.position.x > 0)){
							if((touch.position.y < Screen.height/4)){
								if((touch.position.x < Screen.height/4)){
									if((touch.position.y > 0)){
										if (ilkkezc == false){
											ilkkeza = false;
											ilkkezb = false;
											ilkkezd = false;
											ilkdokunmax = touch.position.x;
											ilkdokunmay = touch.position.y;
											ilkkezc = true;
											deger = direksiyonaci;
										}	       		
										dokunmax = touch.position.x;
										dokunmay = touch.position.y;	
										direksiyonaci = (((dokunmax - ilkdokunmax) / Screen.height) * -360) + (((dokunmay - ilkdokunmay) / Screen.height) * 360) + deger;
										if (direksiyonaci > 360){
											direksiyonaci = 360;
										}
										else if(direksiyonaci < -360){
											direksiyonaci = -360;
										}
										goto exitLoop;
									}
								}
							}
						}
						if((touch.position.x > (Screen.height/4))){
							if((touch.position.y < Screen.height/4)){
								if((touch.position.x < Screen.height/2)){
									if((touch.position.y > 0)){
										if (ilkkezd == false){
											ilkkeza = false;
											ilkkezb = false;
											ilkkezc = false;
											ilkdokunmax = touch.position.x;
											ilkdokunmay = touch.position.y;
											ilkkezd = true;
											deger = direksiyonaci;
										}	       		
										dokunmax = touch.position.x;
										dokunmay = touch.position.y;	
										direksiyonaci = (((dokunmax - ilkdokunmax) / Screen.height) * -360) + (((dokunmay - ilkdokunmay) / Screen.height) * -360) + deger;
										if (direksiyonaci > 360){
											direksiyonaci = 360;
										}
										else if(direksiyonaci < -360){
											direksiyonaci = -360;
										}
										goto exitLoop;
									}
								}
							}
						}
						// A move outside all quadrants clears the marks, so coming back in rebases
						// the start point.
						ilkkeza = false;
						ilkkezb = false;
						ilkkezc = false;
						ilkkezd = false;
					}
					exitLoop:;
					// A lift inside a region, or of the finger that pressed it wherever it lifts,
					// releases brake, gas or the wheel.
					if(touch.phase.Equals (TouchPhase.Ended)){
						if (touch.fingerId == frenparmak){
							frendugme = false;
						}
						if (touch.fingerId == hizparmak){
							hizdugme = false;
						}
						if (touch.fingerId == direksiyonparmak){
							direksiyondami = false;
						}
						if (touch.position.x < Screen.width*34/42){
							if (touch.position.x > Screen.width*27/42){
								if (touch.position.y < Screen.height/4){
									frendugme = false;
								}
							}
						}
						if (touch.position.x > Screen.width*6/7){
							if (touch.position.x < Screen.width){
								if (touch.position.y < Screen.height/4){
									hizdugme = false;
								}
							}
						}
						if(touch.position.x > 0){
							if (touch.position.y < Screen.height/2){
								if(touch.position.x < Screen.height/2){
									if (touch.position.y > 0){
										direksiyondami = false;
									}
								}
							}
						}
					}
				}
			}
			// Gas wins over brake; from rest, forward gas needs about 200 frames to reach 0.20.
			if (hizdugme == true){
				if (vites == true){
					if(hiz < 0.20f){
						hiz = hiz + 0.001f;
					}
				}
				else{
					if(hiz > -0.12f){
						hiz = hiz - 0.001f;
					}
				}
			}
			else if(frendugme == true){
				if (hiz > 0){
					if (hiz > 0) {
						hiz = hiz - 0.004f;
					}
					if(hiz < 0){
						hiz = 0;
					}
				}
				else if(hiz < 0){
					if (hiz < 0) {
						hiz = hiz + 0.004f;
					}
					if(hiz > 0){
						hiz = 0;
					}
				}
			}
			else{
				if(hiz > 0){
					if(hiz > 0){
						hiz = hiz - 0.001f;
					}
					if(hiz < 0){
						hiz = 0;
					}
				}
				else if (hiz < 0) {
					if (hiz < 0) {
						hiz = hiz + 0.001f;
					}
					if (hiz > 0) {
						hiz = 0;
					}
				}
			}
			// Update holds kasakiliti at tirkiliti's position while FixedUpdate sets its rotation
			// around kasasilindir.
			if (tirkasasibaglimi == true) {
				kasakiliti.transform.position = tirkiliti.transform.position;
			}
			// Moves hiz × 100 units per second along its own forward axis: 0.2 gives 20 units per
			// second, negative moves back.
			tirana.transform.Translate(Vector3.forward * (float)hiz * 100 * Time.deltaTime,Space.Self);
			
			// Pitch is 0.2 plus the size of hiz, so 0.2 to 0.4 forward and up to 0.32 in reverse.
			if (hiz >= 0) {
			
				transform.audio.pitch = 0.2f + (float)hiz;
			} else {
				transform.audio.pitch = 0.2f - (float)hiz;
			}
		}
	}	
	public void OnGUI(){
		int width = Screen.width;
		int height = Screen.height;
		GUI.skin = MenuSkin;
		// Menus are tested in this order, so completion wins over a crash, a crash over pause, and
		// pause over time up.
		if (cubuk1onay == true && cubuk2onay == true && cubuk3onay == true && cubuk4onay == true) {
			
			Time.timeScale = 0;
			GUI.Box (new Rect (0, 0, width, height), string.Empty);
			GUI.Label (new Rect (0, height/20, width, height/8), "COMPLETED IN " + (ilksayi - sayigeri) + " SECONDS");
			if (GUI.Button (new Rect(width/4, height/6, width/2, height/6),"Next Level"))
			{
				// Scene names must be integers: scene 3 loads 4, and a name that is not a number
				// makes int.Parse throw.
				Application.LoadLevel((int.Parse(Application.loadedLevelName)+1).ToString());
			}
			
			if (GUI.Button (new Rect(width/4, (height/12)*5, width/2, height/6),"Restart Level"))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (GUI.Button (new Rect(width/4, (height/12)*8, width/2, height/6),"Main Menu"))
			{
				Application.LoadLevel("Menu");
			}
			
		}
		else if (kaza == true) {
			
			GUI.Box (new Rect (0, 0, width, height), string.Empty);
			GUI.Label (new Rect (width/4, height/20, width/2, height/8), "CRASHED");
			if (GUI.Button (new Rect(width/4, height/6, width/2, height/6),"Restart Level"))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			
			if (GUI.Button (new Rect(width/4, (height/12)*5, width/2, height/6),"Main Menu"))
			{
				Application.LoadLevel("Menu");
			}
			
		}
		else if (pausemi == true) {
			
			GUI.Box(new Rect (0,0,width,height), string.Empty);
			if(GUI.Button (new Rect(width/4,height/6,width/2,height/6),"Resume Game"))
			{
				Time.timeScale = 1;
				pausemi = false;
				
			}
			if(GUI.Button (new Rect(width/4,(height/12)*5,width/2,height/6),"Restart Game"))
			{
				Application.LoadLevel(Application.loadedLevelName);
				pausemi = false;
			}
			if(GUI.Button (new Rect(width/4,(height/12)*8,width/2,height/6),"Main Menu"))
			{
				Application.LoadLevel("Menu");
				Time.timeScale = 1;
				pausemi = false;
			}
			
		}
		else if (suredoldumu == true) {
			
			GUI.Box (new Rect (0, 0, width, height), string.Empty);
			GUI.Label (new Rect (width/4, height/20, width/2, height/8), "Time is Over");
			if (GUI.Button (new Rect (width/4, height/6, width/2, height/6),"Restart Level")) {
				Application.LoadLevel (Application.loadedLevelName);
			}
			if (GUI.Button (new Rect (width/4, (height/12) * 5, width/2, height/6), "Main Menu")) {
				Application.LoadLevel ("Menu");
			}

		}
		// Controls show only while driving and not completed; their presses are read from raw
		// touches in Update, and only the pause button's return value is used here.
		if (suredoldumu == false && pausemi == false && kaza == false) {
				if (cubuk1onay == false || cubuk2onay == false || cubuk3onay == false || cubuk4onay == false) {
					GUI.Button (new Rect (width * 6 / 7, height * 3 / 4, width / 7, height / 4), gazTexture);
					GUI.Button (new Rect (width * 6 / 7, height / 4, width / 7, height / 4), hangivitesTexture);
					GUI.Button (new Rect (width * 9 / 14, height * 3 / 4, width / 6, height / 4), frenTexture);
					GUI.Button (new Rect (width * 6 / 7, height / 4, width / 7, height / 4), hangivitesTexture);
					if (GUI.Button (new Rect (10, 10, width / 12, width / 12), pause)) {
						pausemi = true;
						Time.timeScale = 0;
					}

					// The pivot, with height equal to Screen.height, is the center of the wheel
					// rectangle; rotation applies to drawing after this call, so the buttons drawn
					// above stay upright.
					GUIUtility.RotateAroundPivot ((float)direksiyonaci, new Vector2 (height / 4, Screen.height - height / 4));
					GUI.DrawTexture (new Rect (0, height / 2, height / 2, height / 2), direksiyon);
		
				}
		}
	}
		
	/// <summary>
	/// Any trigger contact counts as a crash, with the same effect as kasakazayapti.
	/// </summary>
	public void OnTriggerEnter()
	{
		
		Time.timeScale = 0;
		kaza = true;
		
	}

	public void kasakazayapti()
	{
		Time.timeScale = 0;
		kaza = true;
	}
	
	/// <summary>
	/// Completion needs all four flags at once; each iptal method clears its flag again.
	/// </summary>
	public void p1onay(){
		cubuk1onay = true;
	}
	public void p1iptal(){
		cubuk1onay = false;
	}
	public void p2onay(){
		cubuk2onay = true;
	}
	public void p2iptal(){
		cubuk2onay = false;
	}
	public void p3onay(){
		cubuk3onay = true;
	}
	public void p3iptal(){
		cubuk3onay = false;
	}
	public void p4onay(){
		cubuk4onay = true;
	}
	public void p4iptal(){
		cubuk4onay = false;
	}
	/// <summary>
	/// Zeroing hiz stops the truck at the moment of linking, and the view moves from camera1 to
	/// camera2.
	/// </summary>
	public void tirkasasitamam(){
		tirkasasibaglimi = true;
		hiz = 0;
		camera1.active = false;
		camera2.active = true;
	}
	
	public void gerisayim(){
		// Ticks once a second. At zero the time is up, the label is cleared and time stops, as
		// the other menus stop it, so the truck no longer turns and the ticking ends.
		sayigeri --;
		// Starting from 60, the label shows 59 down to 1, and the sixtieth tick reaches zero.
		if (sayigeri > 0) {
			countdown.text = sayigeri.ToString ();
		} 
		else if (sayigeri >= 0){
			suredoldumu = true;
			Time.timeScale = 0;
			countdown.text = string.Empty;
		}
	}
	/// <summary>
	/// Each call restarts the object's audio from its beginning.
	/// </summary>
	public void motorsesinibaslat(){
		this.audio.Play ();
	}
	
}
