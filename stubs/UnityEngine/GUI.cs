// Stand-in for the Unity engine (not Unity): immediate-mode GUI and the GUI elements. Nothing is
// drawn: each frame's GUI calls are kept for the host to show, as the renderer's stand-in.
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUISkin : Object
	{
	}

	public static class GUI
	{
		/// <summary>One drawing call: rects count y from the top.</summary>
		public class Call
		{
			public string kind, text;
			public Rect rect;
			public Texture texture;
			public float rotation;

			public override string ToString()
			{
				return kind + " " + rect + " " + (text ?? texture?.name) + (rotation != 0 ? " rotated " + rotation : "");
			}
		}

		internal static float rotation;

		public static GUISkin skin { get; set; }

		static Call Add(string kind, Rect rect, string text, Texture texture)
		{
			var call = new Call { kind = kind, rect = rect, text = text, texture = texture, rotation = rotation };
			Engine.gui.Add(call);
			return call;
		}

		public static void Box(Rect position, string text) { Add("Box", position, text, null); }
		public static void Label(Rect position, string text) { Add("Label", position, text, null); }
		public static void DrawTexture(Rect position, Texture image) { Add("DrawTexture", position, null, image); }
		public static bool Button(Rect position, string text) { return Pressed(Add("Button", position, text, null)); }
		public static bool Button(Rect position, Texture image) { return Pressed(Add("Button", position, null, image)); }

		/// <summary>True in the frame in which a touch begins, or the left button goes down, inside the rect.</summary>
		static bool Pressed(Call call)
		{
			var r = call.rect;
			return Input.touches.Any(t => t.phase == TouchPhase.Began && r.Contains(t.position.x, Screen.height - t.position.y))
				|| (Input.GetMouseButtonDown(0) && r.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public static class GUIUtility
	{
		/// <summary>Turns what the behaviour draws after it, clockwise in degrees.</summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			GUI.rotation += angle;
		}
	}

	public class GUIText : Behaviour
	{
		public string text { get; set; } = "";
	}

	/// <summary>Its screen rect is its position's x and y as fractions of the screen, plus pixelInset; y counts from the bottom.</summary>
	public class GUITexture : Behaviour
	{
		public Rect pixelInset { get; set; }
		public Color color { get; set; }
		public Texture texture { get; set; }

		public Rect screenRect
		{
			get
			{
				var p = transform.position;
				return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			}
		}

		public bool HitTest(Vector3 screenPosition)
		{
			return screenRect.Contains(screenPosition.x, screenPosition.y);
		}
	}
}
