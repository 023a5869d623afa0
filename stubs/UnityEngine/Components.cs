// Stand-in for the Unity engine (not Unity itself): cameras, renderers, materials, physics parts and
// textures hold the values that the scripts set and read; nothing is rendered or simulated.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		bool customProjection;
		Matrix4x4 projection;
		public float depth;

		// A perspective from a 60 degree field of view and the screen's aspect until one is set.
		public Matrix4x4 projectionMatrix
		{
			get { return customProjection ? projection : Matrix4x4.Perspective(60, (float)Screen.width / Screen.height, 0.3f, 1000); }
			set
			{
				projection = value;
				customProjection = true;
			}
		}
	}

	public class AudioListener : Behaviour { }

	public class Material : Object
	{
		public Color color = Color.white;

		public Material () { }

		public Material (Material source)
		{
			name = source.name;
			color = source.color;
		}
	}

	public class Renderer : Component
	{
		Material shared = new Material { name = "Default-Material" };
		bool own;

		public Material sharedMaterial
		{
			get { return shared; }
			set
			{
				shared = value;
				own = false;
			}
		}

		// Reading it gives this renderer its own copy, so a colour set on it stays on this renderer.
		public Material material
		{
			get
			{
				if (!own)
				{
					shared = new Material(shared) { name = shared.name + " (Instance)" };
					own = true;
				}
				return shared;
			}
			set { sharedMaterial = value; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class WheelCollider : Component
	{
		public float steerAngle, rpm;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class Texture : Object { }

	public class RenderTexture : Texture { }

	public enum TextureFormat { RGB24 }

	public class Texture2D : Texture
	{
		public Texture2D (int width, int height, TextureFormat format, bool mipmap) { }

		// Nothing is rendered here, so there are no screen pixels to copy.
		public void ReadPixels (Rect source, int destX, int destY, bool recalculateMipMaps) { }
		public void Apply () { }
	}

	public class GUISkin : Object { }

	public class GUIStyle
	{
		public string name = "";
	}
}
