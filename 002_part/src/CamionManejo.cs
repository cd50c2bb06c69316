/*
 * Drives a truck each physics step from on-screen controls. It estimates engine RPM from the front
 * wheels, picks a gear, then sets drive, brake and steering on the four WheelColliders, and each
 * drive direction is cut off above its own speed cap. Entering WinPoint calls Win, needing a
 * trailer when the level requires one, and any contact other than Ground or Acoplado calls
 * GameOver.
 */
using UnityEngine;

public class CamionManejo : MonoBehaviour {

	public LevelManager levelManager;
	
	public Transform cameradireksiyon;
	
	public Transform CenterOfMass;
	public kontrolmobile volante;
	public arabakontroleri pedalAcelerador;
	public arabakontroleri pedalFreno;
	public arabakontroleri palancaCambios;
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider backLeftWheel;
	public WheelCollider backRightWheel;
	
	public AudioClip CrashSound;
	
	public float[] GearRatio;
	public int CurrentGear = 0;
	
	public int MaxSpeedFwd = 6; //maximum speed allowed in forward direction
	public int MaxSpeedRev = 3; //maximum speed allowed in reverse
	public float EngineTorque = 230.0f;
	
	public float MaxEngineRPM = 3000.0f;
	public float MinEngineRPM = 1000.0f;
	private float EngineRPM = 0.0f;
	
	public float BrakeTorque = 1000; 
	
	public bool AttachedTrailer = false;
	// Use this for initialization
	public virtual void Start () {
		rigidbody.centerOfMass = CenterOfMass.localPosition;
	}
	
	// Update is called once per frame
	public virtual void FixedUpdate () {
		// The average front-wheel rpm times the current ratio: 200 rpm in a gear of ratio 4 gives
		// 800. GearRatio must be non-empty and CurrentGear in range.
		EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm)/2 * GearRatio[CurrentGear];
		ShiftGears();
		
		//set the audio pitch to the percentage of RPM to the maximum RPM plus one, this makes the sound play
		//up to twice it's pitch, where it will suddenly drop when it switches gears
		audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1.0f;
		if ( audio.pitch > 2.0f) {
			audio.pitch = 2.0f;
		}
		
		
		if (!palancaCambios.palancaReversa)
		{
			// Only the front wheels drive forward and only the back ones in reverse.
			backLeftWheel.motorTorque = 0;
			backRightWheel.motorTorque = 0;
			// Torque is divided by the ratio, so at full pedal a ratio of 4 gives 230 / 4 = 57.5.
			FrontLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * pedalAcelerador.forward * (1.0f);
			FrontRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * pedalAcelerador.forward * (1.0f);
			
			if (rigidbody.velocity.magnitude > MaxSpeedFwd) {
				FrontLeftWheel.motorTorque = 0;
				FrontRightWheel.motorTorque = 0;
			}
		}
		
		
		if (palancaCambios.palancaReversa)
		{
			FrontLeftWheel.motorTorque = 0;
			FrontRightWheel.motorTorque = 0;
			// Reverse uses 70% of that torque with the sign flipped, so the back wheels push
			// backwards.
			backLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * pedalAcelerador.forward * (-0.7f);
			backRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * pedalAcelerador.forward * (-0.7f);
			if (rigidbody.velocity.magnitude > MaxSpeedRev) {
				backLeftWheel.motorTorque = 0;
				backRightWheel.motorTorque = 0;
			}
		}
		
		//esto tensa los frenos de mano cuando el carro se detiene;
		FrontLeftWheel.brakeTorque = BrakeTorque * pedalFreno.brake;
		FrontRightWheel.brakeTorque = BrakeTorque * pedalFreno.brake;
		backLeftWheel.brakeTorque = BrakeTorque * pedalFreno.brake;
		backRightWheel.brakeTorque = BrakeTorque * pedalFreno.brake;
		if (pedalAcelerador.forward == 0 && pedalFreno.brake == 0) {
			backRightWheel.brakeTorque =1000;
			backLeftWheel.brakeTorque = 1000;
		}


		
		// Dividing by 12 scales the input down, with the sign inverted: a volante.angle of 360
		// steers -30 degrees.
		FrontLeftWheel.steerAngle = -volante.angle/12;
		FrontRightWheel.steerAngle = -volante.angle/12;
		
		
		// Runs after the pedal logic, so once the level ends it overrides the back-wheel brakes.
		if (LevelManager.gameEnded) 
		{
			
			backRightWheel.brakeTorque = BrakeTorque;
			backLeftWheel.brakeTorque = BrakeTorque; 
		}
	}
	
	void ShiftGears()
	{
		int AppropriateGear = CurrentGear;
		
		// Takes the first gear in array order whose ratio keeps the front-left wheel under
		// MaxEngineRPM. If none does, the gear is kept.
		if (EngineRPM >= MaxEngineRPM)
		{
			for(int i=0; i <GearRatio.Length; i++)
			{
				if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM)
				{
					AppropriateGear = i;
					break;
				}
			}
			
			CurrentGear = AppropriateGear;
		}
		
		if (EngineRPM <= MinEngineRPM)
		{
			AppropriateGear = CurrentGear;
			
			// Searches from the last gear back and takes the first one that lifts rpm above
			// MinEngineRPM.
			for(int j = GearRatio.Length-1; j >= 0; j--)
			{
				if (FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM)
				{
					AppropriateGear = j;
					break;
				}
			}
			
			CurrentGear = AppropriateGear;
		}
		
}
	
	void OnTriggerEnter (Collider other)
{
		if (other.name == "WinPoint" && !LevelManager.gameEnded) 
		{
			cameradireksiyon.active=false;
			
			//TRAILER
			if (LevelManager.requireTrailerToWin) {
				// Without an attached trailer, entering WinPoint only disables cameradireksiyon.
				if (AttachedTrailer) {
					levelManager.Win();
				}
			} else {
				Debug.Log("geldi 1");
				levelManager.Win();	
			}
		}
}
	
	void OnCollisionEnter(Collision collision)
{	
		Debug.Log("carpti NESNE");
		if (collision.collider.name != "Ground" && collision.collider.name != "Acoplado"  && !LevelManager.gameEnded) 
		{
			cameradireksiyon.active=false;
			
			audio.PlayOneShot(CrashSound);
			levelManager.GameOver("Oh no, you have crashed!");
		}
}
	

}
