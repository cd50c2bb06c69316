// Stand-in for the Unity engine (not Unity): Transform. Positions and rotations are kept as the
// world's; the parent only decides whether a child is active in the hierarchy.
namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Transform parent { get; set; }

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 localEulerAngles
		{
			get { return eulerAngles; }
			set { eulerAngles = value; }
		}

		public void Rotate(Vector3 eulerAngles)
		{
			Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		public void Translate(Vector3 translation, Space relativeTo)
		{
			position += relativeTo == Space.Self ? rotation * translation : translation;
		}

		/// <summary>Turns the forward axis toward the target, keeping no roll.</summary>
		public void LookAt(Transform target)
		{
			var d = target.position - position;
			if (d.magnitude == 0) return;
			rotation = Quaternion.Euler(-System.MathF.Asin(d.y / d.magnitude) * 180 / System.MathF.PI, System.MathF.Atan2(d.x, d.z) * 180 / System.MathF.PI, 0);
		}
	}
}
