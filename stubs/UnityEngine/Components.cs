// Stand-in for the Unity engine (not Unity): sound, animation, cameras and the physics
// components. Nothing is simulated: the host sets wheel rpm and body velocity, and sends the
// contacts; sounds are written to standard output.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public float pitch { get; set; } = 1;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Console.WriteLine("sound: " + name + " plays");
		}

		public void Pause()
		{
			isPlaying = false;
			Console.WriteLine("sound: " + name + " pauses");
		}

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound: " + name + " plays " + clip?.name);
		}
	}

	public class Animation : Behaviour
	{
		string playing;

		/// <summary>
		/// IsPlaying stays true until Stop, unlike Unity, where a clip that does not loop stops at
		/// its end.
		/// </summary>
		public void Play(string animation) { playing = animation; }
		public void Stop() { playing = null; }
		public bool IsPlaying(string animation) { return playing == animation; }
	}

	public class Camera : Behaviour
	{
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass { get; set; }
		public Vector3 velocity { get; set; }
		public bool freezeRotation { get; set; }
	}

	public class Collider : Component
	{
	}

	public class WheelCollider : Collider
	{
		/// <summary>
		/// Settable here, unlike Unity, where rpm is read-only.
		/// </summary>
		public float rpm { get; set; }
		public float motorTorque { get; set; }
		public float brakeTorque { get; set; }
		public float steerAngle { get; set; }
	}

	public class ConfigurableJoint : Component
	{
		public Rigidbody connectedBody { get; set; }
	}

	public class Collision
	{
		public Collision(Collider collider) { this.collider = collider; }

		public Collider collider { get; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class AndroidJavaClass
	{
	}
}
