// Stand-in for UnityEngine.Resources: Load reads the text files under Resources/ beside the program; for the art,
// fonts, sounds, animation clips and prefabs that the project doesn't hold it gives a blank placeholder of the kind
// that the path's folder holds. Paths match without regard to case, as in Unity.
using System;
using System.IO;

namespace UnityEngine
{
	public sealed class Resources
	{
		// The extensions Unity imports as a TextAsset, in the order they are tried.
		private static readonly string[] textExtensions = { ".txt", ".xml", ".json", ".bytes", ".csv", ".html", ".htm", ".yaml", ".fnt" };

		// The game gives its sprite rectangles in texels and divides them by the texture's size; every one lies within
		// 1024x1024 (the farthest reach x 992, y 1018), so each keeps its UVs inside 0..1.
		private const int placeholderTextureSize = 1024;

		public static Object Load(string _path)
		{
			string file = FindTextFile(_path);
			if (file != null)
			{
				return new TextAsset(Path.GetFileNameWithoutExtension(file), File.ReadAllText(file));
			}
			return LoadPlaceholder(_path);
		}

		// A blank asset of the kind that the path's top folder holds; null where there is none, as Unity gives.
		private static Object LoadPlaceholder(string _path)
		{
			string assetName = _path.Substring(_path.LastIndexOf('/') + 1);
			int slash = _path.IndexOf('/');
			string folder = (slash < 0 ? "" : _path.Substring(0, slash)).ToLowerInvariant();
			switch (folder)
			{
				case "textures":
					Texture2D texture = new Texture2D(placeholderTextureSize, placeholderTextureSize, TextureFormat.RGBA32, false);
					texture.name = assetName;
					return texture;
				case "fonts":
					Font font = new Font();
					font.name = assetName;
					return font;
				case "sounds":
					AudioClip clip = new AudioClip();
					clip.name = assetName;
					return clip;
				case "animationclips":
					AnimationClip animClip = new AnimationClip();
					animClip.name = assetName;
					return animClip;
				case "prefabs":
					if (string.Equals(assetName, "prefab_MeshParticleEmitter", StringComparison.OrdinalIgnoreCase))
					{
						return MeshParticleEmitterPrefab(assetName);
					}
					return null;
				default:
					return null;
			}
		}

		// The mesh particle prefab (not live in the scene): AnimParticlesMesh instantiates it and uses its MeshFilter,
		// MeshParticleEmitter, ParticleRenderer and ParticleAnimator.
		private static GameObject MeshParticleEmitterPrefab(string _name)
		{
			GameObject prefab = GameObject.CreatePrefab(_name);
			prefab.AddComponent(typeof(MeshFilter));
			prefab.AddComponent(typeof(MeshParticleEmitter));
			prefab.AddComponent(typeof(ParticleRenderer));
			prefab.AddComponent(typeof(ParticleAnimator));
			return prefab;
		}

		// The text file at the path (without extension) under Resources/, or null.
		private static string FindTextFile(string _path)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
			string[] parts = _path.Split('/');
			for (int i = 0; i < parts.Length; i++)
			{
				if (!Directory.Exists(dir))
				{
					return null;
				}
				if (i == parts.Length - 1)
				{
					foreach (string extension in textExtensions)
					{
						string file = FindEntry(Directory.GetFiles(dir), parts[i] + extension);
						if (file != null)
						{
							return file;
						}
					}
					return null;
				}
				dir = FindEntry(Directory.GetDirectories(dir), parts[i]);
				if (dir == null)
				{
					return null;
				}
			}
			return null;
		}

		private static string FindEntry(string[] _entries, string _name)
		{
			foreach (string entry in _entries)
			{
				if (string.Equals(Path.GetFileName(entry), _name, StringComparison.OrdinalIgnoreCase))
				{
					return entry;
				}
			}
			return null;
		}
	}
}
