// Stand-in for UnityEngine.Camera: keeps its settings and maps screen points to the world as Unity does; Render
// draws nothing. Camera.main is the first camera made that is still alive and enabled (there are no tags here).
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		// Unity's default field of view, for a camera that is not orthographic.
		private const float fieldOfView = 60f;

		private static List<Camera> cameras = new List<Camera>();

		private float aspectRatio;
		private bool aspectSet;

		public bool orthographic;
		public float orthographicSize = 5f;
		public float farClipPlane = 1000f;
		public Color backgroundColor;
		public RenderTexture targetTexture;

		public Camera()
		{
			cameras.Add(this);
		}

		public static Camera main
		{
			get
			{
				cameras.RemoveAll(delegate(Camera _cam) { return _cam == null || _cam.gameObject == null; });
				foreach (Camera cam in cameras)
				{
					if (cam.enabled)
					{
						return cam;
					}
				}
				return null;
			}
		}

		// Unity's old name for main.
		public static Camera mainCamera
		{
			get { return main; }
		}

		// The size of what the camera draws into: its target texture, else the screen.
		public float pixelWidth
		{
			get { return targetTexture != null ? targetTexture.width : Screen.width; }
		}

		public float pixelHeight
		{
			get { return targetTexture != null ? targetTexture.height : Screen.height; }
		}

		// Width over height of the view; follows pixelWidth/pixelHeight until set.
		public float aspect
		{
			get { return aspectSet ? aspectRatio : pixelWidth / pixelHeight; }
			set
			{
				aspectRatio = value;
				aspectSet = true;
			}
		}

		public float GetScreenWidth()
		{
			return Screen.width;
		}

		public float GetScreenHeight()
		{
			return Screen.height;
		}

		// _position is in pixels from the bottom-left, its z the distance in front of the camera.
		public Vector3 ScreenToWorldPoint(Vector3 _position)
		{
			float halfHeight = orthographic ? orthographicSize : _position.z * (float)System.Math.Tan(fieldOfView * System.Math.PI / 360.0);
			float x = (_position.x / pixelWidth * 2f - 1f) * halfHeight * aspect;
			float y = (_position.y / pixelHeight * 2f - 1f) * halfHeight;
			return transform.position + transform.rotation * new Vector3(x, y, _position.z);
		}

		public void Render()
		{
		}

		public void RenderWithShader(Shader _shader, string _replacementTag)
		{
		}
	}
}
