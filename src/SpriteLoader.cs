/*
 * Builds Unity sprite objects, each a GameObject with a SpriteBase, a MeshRenderer and a quad
 * mesh, from textures loaded through Resources. Textures are cached by path, and by path plus hue
 * shift. Materials are cached by that same key and a color, with a reverse map from material to
 * key so a material can be asked for again in another color. A sprite number splits into a sheet
 * key (its bits above the low ten) and an index, and the SpriteSheet registered under that key
 * makes the sprite. Composite sprites are either one mesh of many quads (bordered sprites) or a
 * transparent blank parent with textured children (paper and vertical sprites), and one shared
 * instance comes from GetSpriteLoader.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// Pixel measures become world units by dividing by 30, the scale noted for the camera below; for
/// example a 60 px strip is 2.0 units long.
/// </summary>
public class SpriteLoader
{
	/// <summary>
	/// Loads the textures and creates sprites from them
	/// Implements Singleton - see GetSpriteLoader()
	/// </summary>
	/// 

	public static SpriteLoader loader;//Instance for Singleton

	// The camera shows 800x600 pixels at 30 pixels a unit.
	public const float CameraWidth = 26.666666f;
	public const float CameraHeight = 20f;

	/// <summary>
	/// GetSpriteFromNumber splits 3082 into sheet key 3072 and index 10.
	/// </summary>
	public enum OverlaySprites { questionMark = 3082 }	// the sign's own sprite, as other triggers show theirs
	/// <summary>
	/// GetSpriteFromNumber reads 5120 as sheet key 5120 with index 0.
	/// </summary>
	public enum MonsterSprites { enemy_goat_druid = 5120 }	// the goat sprite (Goat, LekonGoat)

	/// <summary>
	/// Keyed by sheet number; each key is a multiple of 1024, so that GetSpriteFromNumber's masking
	/// off of the low ten bits lands on it.
	/// </summary>
	public Dictionary<int, SpriteSheet> spriteSheets; //Stores sprite sheet data
	protected Hashtable spriteList; //Stores existing textures (loaded from disk)
	protected Dictionary<string, Dictionary<Color, Material>> materialColorList; //Stores existing materials (do not create new ones from the same material for sprites with the same color)
	/// <summary>
	/// Maps each cached material back to its outer key in materialColorList, which
	/// GetMaterialWithColor needs to find sibling materials of another color.
	/// </summary>
	protected Dictionary<Material, string> materialPathList; //To speed up color change on materials

	/// <summary>
	/// Sets up empty caches and registers each built-in sheet. Keys must be distinct because
	/// Dictionary.Add throws on a duplicate. Several keys point at different regions of one texture
	/// (gameInfoPanels, tabSheet, paper_buttons).
	/// </summary>
	public SpriteLoader ()
	{
		spriteList = new Hashtable();
		materialColorList = new Dictionary<string, Dictionary<Color, Material>>();
		materialPathList = new Dictionary<Material, string>();
		
		spriteSheets = new Dictionary<int, SpriteSheet>();
		spriteSheets.Add(1024, new SpriteSheet("textures/GlyphSheet", 4, 4, 30, 30, new Vector4(1,1,1,1)));
		spriteSheets.Add(2048, new SpriteSheet("textures/GlyphSheetSelected", 4, 4, 30, 30, new Vector4(1,1,1,1)));
		spriteSheets.Add(3072, new SpriteSheet("textures/DungeonElementSheet1", 4, 4, 30, 30, new Vector4(1,1,1,1)));
		spriteSheets.Add(4096, new SpriteSheet("textures/HumanClassSheet", 4, 4, 30, 30, new Vector4(1,1,1,1)));
		spriteSheets.Add(5120, new SpriteSheet("textures/EnemySheet1", 4, 4, 30, 30, new Vector4(1,1,1,1)));
		spriteSheets.Add(6144, new SpriteSheet("textures/EffectSheet", 11, 11, 20, 20, new Vector4(1,1,1,1)));
		spriteSheets.Add(7168, new SpriteSheet("textures/level/levelSheet", 4, 4, 16, 16, new Vector4(0,0,0,0)));
		spriteSheets.Add(8192, new SpriteSheet("textures/EnemySheet2", 4, 4, 30, 30, new Vector4(1,1,1,1)));
		spriteSheets.Add(9216, new SpriteSheet("textures/ItemSheet1", 4, 4, 30, 30, new Vector4(1,1,1,1)));
		spriteSheets.Add(10240, new SpriteSheet("textures/UI/panels/gameInfoPanels", 5, 4, 202, 36, new Vector4(1,1,0,0), new Vector2(0, 870)));
		spriteSheets.Add(11264, new SpriteSheet("textures/BloodSpatterSheet", 3, 3, 20, 20, new Vector4(0,0,0,0)));
		spriteSheets.Add(12288, new SpriteSheet("textures/UI/tabs/tabSheet", 4, 6, 123, 35, new Vector4(1,1,0,0), new Vector2(0, 0)));
		spriteSheets.Add(13312, new SpriteSheet("textures/ClassEffectSheet", 11, 11, 20, 20, new Vector4(1,1,1,1)));
		spriteSheets.Add(14336, new SpriteSheet("textures/EnemyTrophySheet1", 4, 4, 30, 30, new Vector4(1,1,1,1)));
		spriteSheets.Add(15360, new SpriteSheet("textures/EnemyTrophySheet2", 4, 4, 30, 30, new Vector4(1,1,1,1)));
		spriteSheets.Add(16384, new SpriteSheet("textures/AltarSheet", 8, 4, 30, 30, new Vector4(1,1,1,1)));
		spriteSheets.Add(17408, new SpriteSheet("textures/PotionSheet", 4, 4, 30, 30, new Vector4(1,1,1,1)));
		spriteSheets.Add(18432, new SpriteSheet("textures/Portraits/Gods/GodPortraitSheet", 3, 3, 300, 150, new Vector4(1,1,1,1)));
		spriteSheets.Add(19456, new SpriteSheet("textures/ItemSheet2", 4, 4, 30, 30, new Vector4(1,1,1,1)));
		spriteSheets.Add(20480, new SpriteSheet("textures/MapSheet1", 4, 1, 62, 88, new Vector4(1,1,1,1)));
		spriteSheets.Add(21504, new SpriteSheet("textures/MapSheet2", 3, 3, 34, 34, new Vector4(1,1,1,1)));
		spriteSheets.Add(22528, new SpriteSheet("textures/RaceSelectorSheet", 4, 4, 30, 30, new Vector4(1,1,1,1)));
		spriteSheets.Add(23552, new SpriteSheet("textures/KingdomSelectorSheet", 3, 3, 32, 32, new Vector4(1,1,1,1)));
		spriteSheets.Add(24576, new SpriteSheet("textures/SystemIconsSheet", 4, 4, 32, 32, new Vector4(0,0,0,0)));
		spriteSheets.Add(25600, new SpriteSheet("textures/ItemSheet3", 4, 4, 30, 30, new Vector4(1,1,1,1)));
		spriteSheets.Add(26624, new SpriteSheet("textures/UI/buttons/paper_buttons", 2, 8, 238, 66, new Vector4(0,0,0,0)));
		// Same texture as key 26624, but with half the cell size and an extra Vector2 argument.
		spriteSheets.Add(27648, new SpriteSheet("textures/UI/buttons/paper_buttons", 2, 8, 119, 33, new Vector4(0,0,0,0), new Vector2(0,528)));
		spriteSheets.Add(29696, new SpriteSheet("textures/UI/panels/gameInfoPanels", 4, 3, 208, 288, new Vector4(1,1,1,1)));
		spriteSheets.Add(28672, new SpriteSheet("textures/UI/playerTagAtlas", 4, 4, 11, 38, new Vector4(1,1,0,0), new Vector2(419, 0)));
		spriteSheets.Add(30720, new SpriteSheet("textures/UI/panels/gameInfoPanels", 3, 1, 41, 41, new Vector4(1,1,1,1), new Vector2(840, 0)));
		spriteSheets.Add(31744, new SpriteSheet("textures/UI/tabs/tabSheet", 8, 3, 30, 35, new Vector4(1,1,0,0), new Vector2(2, 216)));	//TimeOfDay
		spriteSheets.Add(32768, new SpriteSheet("textures/UI/panels/gameInfoPanels", 4, 3, 30, 22, new Vector4(1,1,0,0), new Vector2(840, 188)));
		spriteSheets.Add(33792, new SpriteSheet("textures/EnemyStoneSheet1", 4, 4, 30, 30, new Vector4(1,1,1,1)));
		spriteSheets.Add(34816, new SpriteSheet("textures/EnemyStoneSheet2", 4, 4, 30, 30, new Vector4(1,1,1,1)));
		spriteSheets.Add(35840, new SpriteSheet("textures/UI/panels/SpeechBubbleSheet", 4, 4, 30, 30, new Vector4(1,1,1,1)));
	}
	
	/// <summary>
	/// Creates the instance on the first call and returns the same one afterwards; because the
	/// loader field is public, an object assigned to it directly is what this returns.
	/// </summary>
	public static SpriteLoader GetSpriteLoader()
	{
		if (loader == null)
		{
			loader = new SpriteLoader();
		}
		return loader;
	}

	/// <summary>
	/// Replaces an existing sheet under the number or adds a new one; removing first avoids the
	/// exception Add throws for an existing key.
	/// </summary>
	public void ChangeSpriteSheet(int _spriteSheetNumber, SpriteSheet _sheet)
	{
		if (spriteSheets.ContainsKey(_spriteSheetNumber))
		{
			spriteSheets.Remove(_spriteSheetNumber);
		}
		spriteSheets.Add(_spriteSheetNumber, _sheet);
	}

	/// <summary>
	/// Returns null instead of throwing when no sheet is registered under the number.
	/// </summary>
	public SpriteSheet GetSpriteSheet(int _spriteSheetNumber)
	{
		if (spriteSheets.ContainsKey(_spriteSheetNumber))
		{
			return spriteSheets[_spriteSheetNumber];
		}
		
		return null;
	}

	/// <summary>
	/// Triangulates a polygon as a fan around the mean of its points' x and y. The centroid, with z
	/// set to 0, is appended to the caller's list, so _points grows by one and the centroid takes
	/// the last index. For three points the centroid is index 3, the loop writes triangles such as
	/// (3,0,1) and (3,1,2), and the closing triangle (3,2,0) joins the last original point back to
	/// the first. Winding follows the order the points are given in.
	/// </summary>
	public Mesh CreateClockwisePlane(List<Vector3> _points)
	{
		Vector3 newVertex;
		float x = 0f, y = 0f;
		
		foreach (Vector3 v in _points)
		{
			x += v.x;
			y += v.y;
		}
		
		// Count is promoted to float here; only x and y are averaged.
		x /= _points.Count;
		y /= _points.Count;
		
		newVertex = new Vector3(x, y, 0);
		
		_points.Add(newVertex);
		
		// Three index slots per entry of the grown list, which leaves room for the closing
		// triangle written after the loop.
		int[] trianglePointers = new int[3*_points.Count];
		Vector3[] verts = _points.ToArray();
		
		for (int i = 0; i < _points.Count-1; i++)
		{
			trianglePointers[i*3] = (_points.Count-1);
			trianglePointers[i*3+1] = i;
			trianglePointers[i*3+2] = i+1;
		}
		
		// Closing triangle: centroid, last original point, first point.
		trianglePointers[3*(_points.Count-1)] = (_points.Count-1);
		trianglePointers[3*(_points.Count-1)+1] = _points.Count-2;
		trianglePointers[3*(_points.Count-1)+2] = 0;
		
		Mesh mesh = new Mesh();
		mesh.vertices = verts;
		mesh.triangles = trianglePointers;
		
		return mesh;
	}
	
	/// <summary>
	/// Builds a single quad GameObject whose local origin is its bottom-left corner and which spans
	/// _width by _height world units; the size comes from these vertices, since the scale is left
	/// at 1.
	/// </summary>
	private GameObject CreateSpritePlane(float _width, float _height)
	{
		Vector3[] vertices = new Vector3[4];
		Vector3[] normals = new Vector3[4];
		Vector2[] uv = new Vector2[4];
		int[] tri = new int[6];
		
		float margin = 0f;
		// Vertex order is bottom-left, bottom-right, top-left, top-right; margin is zero, so the
		// four corners form an exact rectangle.
		vertices[0] = new Vector3(0, 0, 0);
		vertices[1] = new Vector3(_width+margin, 0, 0);
		vertices[2] = new Vector3(0, _height+margin, 0);
		vertices[3] = new Vector3(_width, _height, 0);
		for (int i = 0; i < normals.Length; i++)
		{
			// Normals face -z, toward a camera looking along +z.
			normals[i] = Vector3.back;
		}
		uv[0] = new Vector2(0, 0);
		uv[1] = new Vector2(1, 0);
		uv[2] = new Vector2(0, 1);
		uv[3] = new Vector2(1, 1);
		// Triangles (0,2,3) and (0,3,1) wind clockwise as seen from -z, the side Unity renders as
		// the front.
		tri[0] = 0;
		tri[1] = 2;
		tri[2] = 3;
		tri[3] = 0;
		tri[4] = 3;
		tri[5] = 1;

		GameObject plane = new GameObject();
		// Parked at (-10,-10); callers move it.
		plane.transform.position = new Vector3(-10, -10, 0);
		
		plane.AddComponent(typeof(MeshRenderer));
		MeshFilter filter = (MeshFilter) plane.AddComponent(typeof(MeshFilter));
		Mesh mesh = filter.mesh;
		mesh.vertices = vertices;
		mesh.triangles = tri;
		mesh.uv = uv;
		mesh.normals = normals;

		return plane;
	}
	
	/// <summary>
	/// Treats the visible pixel counts as a rectangle from pixel (0,0) to (_visiblePixelsX,
	/// _visiblePixelsY) of the texture.
	/// </summary>
	public SpriteBase CreateSprite(string _spritePath, int _visiblePixelsX, int _visiblePixelsY, float _spriteWidth, float _spriteHeight)
	{
		return CreateSprite (_spritePath, new Vector4(0, 0, _visiblePixelsX, _visiblePixelsY), _spriteWidth, _spriteHeight);
	}
	
	/// <summary>
	/// No hue shift.
	/// </summary>
	public SpriteBase CreateSprite(string _spritePath, Vector4 _uvOffsets, float _spriteWidth, float _spriteHeight)
	{
		return CreateSprite(_spritePath, _uvOffsets, _spriteWidth, _spriteHeight, 0);
	}
	
	/// <summary>
	/// _uvOffsets is a pixel rectangle (left, bottom, right, top) in the texture, divided by the
	/// texture size to get UVs. For a 40x40 texture and the rect (0,0,20,20), the UVs run from 0 to
	/// 0.5 on both axes. The mesh is _spriteWidth by _spriteHeight units whatever the rect.
	/// </summary>
	public SpriteBase CreateSprite(string _spritePath, Vector4 _uvOffsets, float _spriteWidth, float _spriteHeight, float _hueShift)
	{
		Texture2D tex;
		
		// Here the texture is fetched for its size. GetMaterial below asks for the same cache key,
		// so both see the same texture object.
		if (_hueShift != 0)
		{
			tex = (Texture2D)GetTexture(_spritePath, _hueShift);
		}
		else
		{
			tex = (Texture2D)GetTexture(_spritePath);
		}
		
		GameObject plane = CreateSpritePlane(_spriteWidth, _spriteHeight);
		// The string form of AddComponent looks up SpriteBase by its type name.
		SpriteBase sprite = (SpriteBase)plane.AddComponent("SpriteBase");
		sprite.transform.localScale = new Vector3(1, 1, 1);
		
		// The shared cached material for this path and hue, tinted white.
		sprite.renderer.material = GetMaterial(_spritePath, _hueShift);
		Mesh mesh = sprite.GetComponent<MeshFilter>().mesh;
		Vector2[] uv = new Vector2[4];
		// UV order matches CreateSpritePlane's vertex order: bottom-left, bottom-right, top-left,
		// top-right.
		uv[0] = new Vector2(_uvOffsets.x/tex.width, _uvOffsets.y/tex.height);
		uv[1] = new Vector2(_uvOffsets.z/tex.width, _uvOffsets.y/tex.height);
		uv[2] = new Vector2(_uvOffsets.x/tex.width, _uvOffsets.w/tex.height);
		uv[3] = new Vector2(_uvOffsets.z/tex.width, _uvOffsets.w/tex.height);
		mesh.uv = uv;

		sprite.transform.position = new Vector3(-100, -100, 0); //Start offscreen
		// Texture size and pixel rect are stored so the UVs can be rebuilt later, as CloneSprite
		// does.
		sprite.textureWidth = tex.width;
		sprite.textureHeight = tex.height;
		sprite.uvOffsets = _uvOffsets;
		
		return sprite;
	}

	/// <summary>
	/// A 1x1 unit plane with the shared untextured white material.
	/// </summary>
	public SpriteBase CreateBlankSprite()
	{
		return CreateBlankSprite(1, 1, false);
	}
	
	/// <summary>
	/// With _forRenderToTexture, the renderer keeps its own material and only its shader is
	/// swapped. Otherwise the sprite gets the cached material for the empty path, which every such
	/// blank sprite shares.
	/// </summary>
	public SpriteBase CreateBlankSprite(float _width, float _height, bool _forRenderToTexture = false)
	{
		GameObject plane = CreateSpritePlane(_width, _height);
		SpriteBase sprite = (SpriteBase)plane.AddComponent(typeof(SpriteBase));

		if (_forRenderToTexture)
		{
			(sprite.renderer as MeshRenderer).renderer.material.shader = Shader.Find("Custom/Unlit/Texture");
		}
		else
		{
			// An empty path makes GetMaterial skip texture assignment, so this material has no
			// main texture.
			sprite.renderer.material = GetMaterial(string.Empty, 0.0f, Color.white);
		}

		sprite.transform.localScale = new Vector3(1, 1, 1);
		
		return sprite;
	}
	
	public SpriteBase GetSpriteFromNumber(int _spriteNumber, float _inGameWidth, float _inGameHeight)
	{
		return GetSpriteFromNumber(_spriteNumber, _inGameWidth, _inGameHeight, 0.0f);
	}
	
	public SpriteBase GetSpriteFromNumber(int _spriteNumber, float _inGameWidth, float _inGameHeight, float _hueShift)
	{
		// & -1024 clears the low ten bits and & 1023 keeps only them. So 3082 becomes sheet 3072
		// with index 10, and 5120 becomes sheet 5120 with index 0.
		int modFactor = _spriteNumber&-1024;
		int spriteNumberModified = _spriteNumber&1023;
		
		if (!spriteSheets.ContainsKey(modFactor))
		{
			// For an unknown sheet, falls back to a 20x20 pixel region of a fixed texture at 1x1
			// units; the requested size and hue shift are ignored.
			return CreateSprite ( "textures/G_fireball", new Vector4(0, 0, 20, 20), 1.0f, 1.0f);
		}
		
		SpriteSheet sheet = spriteSheets[modFactor];
		return sheet.GetSprite(spriteNumberModified, _inGameWidth, _inGameHeight, _hueShift);
	}

	/// <summary>
	/// Builds a new plane 0.01 units larger than requested in each dimension and gives it the
	/// source renderer's sharedMaterial, texture size and pixel rect. The UVs are recomputed from
	/// those values with the same formula as CreateSprite, so the clone shows the same texture
	/// region.
	/// </summary>
	public SpriteBase CloneSprite(SpriteBase _sourceSprite, float _spriteWidth, float _spriteHeight)
	{
		GameObject plane = CreateSpritePlane(_spriteWidth + 0.01f, _spriteHeight + 0.01f);

		SpriteBase clonedSprite = (SpriteBase)plane.AddComponent("SpriteBase");
		clonedSprite.transform.localScale = new Vector3(1, 1, 1);
		clonedSprite.renderer.material = _sourceSprite.renderer.sharedMaterial;
		clonedSprite.name = _sourceSprite.name + "_clone";
		
		clonedSprite.transform.position = new Vector3(-100, -100, 0); //Start offscreen
		clonedSprite.textureWidth = _sourceSprite.textureWidth;
		clonedSprite.textureHeight = _sourceSprite.textureHeight;
		clonedSprite.uvOffsets = new Vector4(_sourceSprite.uvOffsets.x, _sourceSprite.uvOffsets.y, _sourceSprite.uvOffsets.z, _sourceSprite.uvOffsets.w);
		
		Mesh mesh = clonedSprite.GetComponent<MeshFilter>().mesh;
		Vector2[] uv = new Vector2[4];
		uv[0] = new Vector2(clonedSprite.uvOffsets.x/clonedSprite.textureWidth, clonedSprite.uvOffsets.y/clonedSprite.textureHeight);
		uv[1] = new Vector2(clonedSprite.uvOffsets.z/clonedSprite.textureWidth, clonedSprite.uvOffsets.y/clonedSprite.textureHeight);
		uv[2] = new Vector2(clonedSprite.uvOffsets.x/clonedSprite.textureWidth, clonedSprite.uvOffsets.w/clonedSprite.textureHeight);
		uv[3] = new Vector2(clonedSprite.uvOffsets.z/clonedSprite.textureWidth, clonedSprite.uvOffsets.w/clonedSprite.textureHeight);
		mesh.uv = uv;
		
		return clonedSprite;
	}

	/// <summary>
	/// Loads a texture from Resources once per path and returns the cached object after that. The
	/// path must resolve to a Texture2D under Resources for the cast and the mipmap check to work.
	/// A texture with more than one mipmap level is logged, but still cached and returned.
	/// </summary>
	public Texture GetTexture(string _spritePath)
	{
		Texture2D tex;
		if (spriteList.ContainsKey(_spritePath))
		{
			tex = (Texture2D)spriteList[_spritePath];
		}
		else
		{
			tex = (Texture2D)Resources.Load(_spritePath);
		
		
			if (tex.mipmapCount > 1)
			{
				Debug.Log(string.Format("Texture {0}, mipmap count: {1}!", _spritePath, tex.mipmapCount));
			}
			
			spriteList.Add(_spritePath, tex);
		}

		return tex;
	}
	
	public Texture GetTexture(string _spritePath, float _hueShift)
	{
		Texture2D tex;
		string key = _spritePath + "@h" + _hueShift;
		if (spriteList.ContainsKey(key))
		{
			tex = (Texture2D)spriteList[key];
			
			// Unity's == reports a destroyed texture as null. Such an entry is removed and the
			// call repeats, this time taking the else branch to rebuild it.
			if (tex == null)
			{
				Debug.Log("Texture " + key + " was null... Reloading");
				spriteList.Remove(key);
				return GetTexture(_spritePath, _hueShift);
			}
		}
		else
		{
			Texture2D origTex = (Texture2D)GetTexture(_spritePath);
			tex = HueRotator.ShiftTextureHue(origTex, _hueShift);
			
			if (tex.mipmapCount > 1)
			{
				Debug.Log(string.Format("Shifted texture {0}, mipmap count: {1}!", _spritePath, tex.mipmapCount));
			}

			spriteList.Add(key, tex);
		}

		return tex;
	}

	public Material GetMaterial(string _spritePath, float _hueShift)
	{
		return GetMaterial(_spritePath, _hueShift, Color.white);
	}
	
	public Material GetMaterial(string _spritePath, float _hueShift, Color _color)
	{
		Material mat;
		
		string modifiedFileName = _spritePath;
		// A zero shift leaves the key as the bare path, matching the plain-path texture cache.
		if (_hueShift != 0.0f)
		{
			modifiedFileName = modifiedFileName + "@h" + _hueShift;
		}
		
		Dictionary<Color, Material> dict;
		if (materialColorList.ContainsKey(modifiedFileName))
		{ //If we have an existing material with the same texture, check by color
			dict = materialColorList[modifiedFileName];
			if (dict.ContainsKey(_color))
			{
				mat = dict[_color];
			}
			else
			{ //Hue matches, color doesn't, create a new material
				// Key known but color new: a further material on the same texture is added under
				// this color.
				mat = new Material(Shader.Find("Custom/Unlit/AlphaSelfIllum"));
				if (_spritePath != string.Empty)
				{
					if (_hueShift != 0.0f)
					{
						mat.mainTexture = GetTexture(_spritePath, _hueShift);
					}
					else
					{
						mat.mainTexture = GetTexture(_spritePath);
					}
					// These settings change the shared cached texture itself, so they apply to
					// every material and sprite that uses it.
					mat.mainTexture.mipMapBias = -1.0f;
					mat.mainTexture.filterMode = FilterMode.Point;
				}
				mat.color = _color;
				// Stored under mat.color, set from _color above; Color keys match only when every
				// component is exactly equal.
				dict.Add(mat.color, mat);
				materialPathList.Add(mat, modifiedFileName);
			}
		}
		else
		{ //New material required!
			// First request for this key: creates the key's color table together with its first
			// material.
			mat = new Material(Shader.Find("Custom/Unlit/AlphaSelfIllum"));
			if (_spritePath != string.Empty)
			{
				if (_hueShift != 0.0f)
				{
					mat.mainTexture = GetTexture(_spritePath, _hueShift);
				}
				else
				{
					mat.mainTexture = GetTexture(_spritePath);
				}

				mat.mainTexture.mipMapBias = -1.0f;
				mat.mainTexture.filterMode = FilterMode.Point;
			}
			mat.color = Color.white;
			dict = new Dictionary<Color, Material>();
			dict.Add(mat.color, mat);
			materialColorList.Add(modifiedFileName, dict);
			materialPathList.Add(mat, modifiedFileName);
		}
		
		return mat;
	}
	
	public Material GetMaterialWithColor(Material _desiredMaterial, Color _color)
	{
		if (materialPathList.ContainsKey(_desiredMaterial))
		{
			string spritePath = materialPathList[_desiredMaterial];
			Dictionary<Color, Material> dict = materialColorList[spritePath];
			if (dict.ContainsKey(_color))
			{
				return dict[_color];
			}
			else
			{
				string[] splitString1 = spritePath.Split(new string[] { "@h" }, System.StringSplitOptions.None);
				float hue = 0.0f;
				if (splitString1.Length > 1)
				{
					// float.Parse reads back the text written by the string concatenation in
					// GetMaterial.
					hue = float.Parse(splitString1[1]);
				}
				
				return GetMaterial(splitString1[0], hue, _color);
			}
		}
		else
		{
			// A material not made by GetMaterial has no key, so the untextured white material is
			// returned instead.
			Debug.Log("Material requested that's not part of the library...");
			//Handle the fact that we did a sloppy coding job earlier
			return GetMaterial(string.Empty, 0.0f, Color.white);
		}
	}
	
	/// <summary>
	/// Builds one mesh of quads that keeps the source's corners at a fixed size and repeats the
	/// edge strips and centre to fill _spriteWidth by _spriteHeight units. Edge sizes given in
	/// pixels are turned into world units by /30 and into UV fractions by the texture size. A
	/// repeat count is how many whole middle sections of the source fit in the inner length, at
	/// least 1, and the pieces are then stretched to fill that length exactly. With _flipRepeat,
	/// every other piece is mirrored.
	/// </summary>
	public SpriteBase CreateBorderedSprite(string _spritePath, Vector4 _uvOffsets, float _spriteWidth, float _spriteHeight, int _edgePixelsX, int _edgePixelsY, bool _flipRepeat)
	{
		
		Texture tex = GetTexture(_spritePath);
		
		// The pixel rect (left, bottom, right, top) expressed as UV fractions of the texture.
		Vector4 uvOffsets = new Vector4(_uvOffsets.x/tex.width, _uvOffsets.y/tex.height, _uvOffsets.z/tex.width, _uvOffsets.w/tex.height);

		int spriteWid = (int)(_uvOffsets.z - _uvOffsets.x);
		int spriteHig = (int)(_uvOffsets.w - _uvOffsets.y);
		
		//Create the mesh for the bordered sprite
		float cornerX = _edgePixelsX * (1f/30);
		float cornerXU = ((float)_edgePixelsX / tex.width);
		float cornerY = _edgePixelsY * (1f/30);
		float cornerYU = ((float)_edgePixelsY / tex.height);
		float innerX = _spriteWidth - (cornerX*2);
		float innerY = _spriteHeight - (cornerY*2);
		
		// Example: 4 units (120 px) wide, 5 px edges, a 30 px wide source: (120 - 10) / (30 - 10)
		// = 5.5, truncated to 5. With _flipRepeat an even count drops by one, so it stays odd.
		// spriteStepX is then (4 - 2*5/30) / 5 ≈ 0.733 units per piece.
		int horizontalRepeats = Mathf.Max((int)(((_spriteWidth*30f) - (_edgePixelsX*2)) / (spriteWid - (_edgePixelsX*2))), 1);
			if (horizontalRepeats%2 == 0 && _flipRepeat)
			{
				horizontalRepeats--;
			}
		float spriteStepX = innerX/horizontalRepeats;
		int verticalRepeats = Mathf.Max((int)(((_spriteHeight*30f) - (_edgePixelsY*2)) / (spriteHig-(_edgePixelsY*2))), 1);
			if (verticalRepeats%2 == 0 && _flipRepeat)
			{
				verticalRepeats--;
			}
		float spriteStepY = innerY/verticalRepeats;
		
		// Quad count is 4 corners, plus a top and a bottom piece per horizontal repeat, a left and
		// a right piece per vertical repeat, and one centre piece per pair. Each quad takes 4
		// vertices and 6 triangle indices. For 5 by 3 repeats: 4+10+6+15 = 35 quads, 140 vertices,
		// 210 indices.
		int vertsLength = (4+(horizontalRepeats*2)+(verticalRepeats*2)+(horizontalRepeats*verticalRepeats))*4;
		Vector3[] vertices = new Vector3[vertsLength];
		Vector3[] normals = new Vector3[vertsLength];
		Vector2[] uv = new Vector2[vertsLength];
		int[] tri = new int[6*((4+(horizontalRepeats*2)+(verticalRepeats*2)+(horizontalRepeats*verticalRepeats)))];
		
		
		// Corners fill quad slots 0 to 3 (bottom-left, bottom-right, top-left, top-right), each
		// taking the matching corner of the source rect.
		AddQuad ( 0, vertices, normals, uv, tri, new Vector4(0, 0, cornerX, cornerY), new Vector4(uvOffsets.x, uvOffsets.y, uvOffsets.x+cornerXU, uvOffsets.y+cornerYU), false, false);
		AddQuad ( 1, vertices, normals, uv, tri, new Vector4(_spriteWidth-cornerX, 0, _spriteWidth, cornerY), new Vector4(uvOffsets.z-cornerXU, uvOffsets.y, uvOffsets.z, uvOffsets.y+cornerYU), false, false);
		AddQuad ( 2, vertices, normals, uv, tri, new Vector4(0, _spriteHeight-cornerY, cornerX, _spriteHeight), new Vector4(uvOffsets.x, uvOffsets.w-cornerYU, uvOffsets.x+cornerXU, uvOffsets.w), false, false);
		AddQuad ( 3, vertices, normals, uv, tri, new Vector4(_spriteWidth-cornerX, _spriteHeight-cornerY, _spriteWidth, _spriteHeight), new Vector4(uvOffsets.z-cornerXU, uvOffsets.w-cornerYU, uvOffsets.z, uvOffsets.w), false, false);

		// quadIndex continues from 4 so that each piece gets its own slot in the arrays sized
		// above.
		int quadIndex = 4;
		bool flip = false;
		// AddQuad's flipY argument swaps u, so with _flipRepeat the top and bottom pieces
		// alternate between normal and mirrored left to right.
		for (int i = 0; i < horizontalRepeats; i++)
		{
			//Top Row
			AddQuad ( quadIndex, vertices, normals, uv, tri, new Vector4(cornerX+(spriteStepX*i), _spriteHeight-cornerY, cornerX+(spriteStepX*i)+spriteStepX, _spriteHeight), new Vector4(uvOffsets.x+cornerXU, uvOffsets.w-cornerYU, uvOffsets.z-cornerXU, uvOffsets.w), false, flip);
			quadIndex++;
			
			//Bottom Row
			AddQuad ( quadIndex, vertices, normals, uv, tri, new Vector4(cornerX+(spriteStepX*i), 0, cornerX+(spriteStepX*i)+spriteStepX, cornerY), new Vector4(uvOffsets.x+cornerXU, uvOffsets.y, uvOffsets.z-cornerXU, uvOffsets.y+cornerYU), false, flip);
			quadIndex++;
			
			if (_flipRepeat)
			{
				flip = !flip;
			}
		}
		
		// Reset so the columns start unmirrored; the flipX argument here swaps v, mirroring
		// alternate side pieces top to bottom.
		flip = false;
		for (int i = 0; i < verticalRepeats; i++)
		{
			//Left Column
			AddQuad ( quadIndex, vertices, normals, uv, tri, new Vector4(0, cornerY+(spriteStepY*i), cornerX, cornerY+(spriteStepY*i)+spriteStepY), new Vector4(uvOffsets.x, uvOffsets.y+cornerYU, uvOffsets.x+cornerXU, uvOffsets.w-cornerYU), flip, false);
			quadIndex++;
			
			//Right Column
			AddQuad ( quadIndex, vertices, normals, uv, tri, new Vector4(_spriteWidth-cornerX, cornerY+(spriteStepY*i), _spriteWidth, cornerY+(spriteStepY*i)+spriteStepY), new Vector4(uvOffsets.z-cornerXU, uvOffsets.y+cornerYU, uvOffsets.z, uvOffsets.w-cornerYU), flip, false);
			quadIndex++;
			
			if (_flipRepeat)
			{
				flip = !flip;
			}
		}
		
		// In the centre pieces, flipX toggles at each row step j and again after each column,
		// while flipY toggles per column i. With an odd vertical count such as 3, flipX ends a
		// column at true and the extra toggle resets it. Each column therefore starts unmirrored
		// vertically and alternate columns are mirrored horizontally, giving a checkerboard of
		// mirrored pieces.
		bool flipX = false;
		bool flipY = false;
		for (int i = 0; i < horizontalRepeats; i++)
		{
			for (int j = 0; j < verticalRepeats; j++)
			{
				AddQuad ( quadIndex, vertices, normals, uv, tri, new Vector4(cornerX+(i*spriteStepX), cornerY+(spriteStepY*j), cornerX+(i*spriteStepX)+spriteStepX, cornerY+(spriteStepY*j)+spriteStepY), new Vector4(uvOffsets.x+cornerXU, uvOffsets.y+cornerYU, uvOffsets.z-cornerXU, uvOffsets.w-cornerYU), flipX, flipY);
				quadIndex++;
				
				if (_flipRepeat)
				{
					flipX = !flipX;
				}
			}
			if (_flipRepeat)
			{
				flipX = !flipX;
				flipY = !flipY;
			}
		}
		
		// The multi-quad mesh is attached directly, since CreateSpritePlane only builds a single
		// quad.
		GameObject plane = new GameObject();
		
		SpriteBase sprite = (SpriteBase)plane.AddComponent(typeof(SpriteBase));
		
		plane.transform.position = new Vector3(-100, -100, 30);
		plane.transform.localScale = new Vector3(1,1,1);
		plane.AddComponent(typeof(MeshRenderer));
		MeshFilter filter = (MeshFilter) plane.AddComponent(typeof(MeshFilter));
		Mesh mesh = filter.mesh;
		mesh.vertices = vertices;
		mesh.triangles = tri;
		mesh.uv = uv;
		mesh.normals = normals;

		// Bordered sprites get no hue shift. uvOffsets keeps the pixel rect, not the UV fractions
		// computed above.
		sprite.renderer.material = GetMaterial(_spritePath, 0);

		sprite.textureWidth = tex.width;
		sprite.textureHeight = tex.height;
		sprite.uvOffsets = _uvOffsets;
		
		return sprite;
	}
	
	/// <summary>
	/// Splits the number as GetSpriteFromNumber does, but throws for an unknown sheet instead of
	/// falling back, and takes the texture name and pixel rect from the sheet.
	/// </summary>
	public SpriteBase CreateBorderedSprite(int _spriteNumber, float _spriteWidth, float _spriteHeight, int _edgePixelsX, int _edgePixelsY, bool _flipRepeat)
	{
		int modFactor = _spriteNumber&-1024;
		int spriteNumberModified = _spriteNumber&1023;
		
		if (!spriteSheets.ContainsKey(modFactor))
		{
			throw new System.Exception("invalid texture number");
		}
		
		SpriteSheet sheet = spriteSheets[modFactor];
		return CreateBorderedSprite(sheet.TextureName, sheet.GetUVInfo(spriteNumberModified), _spriteWidth, _spriteHeight, _edgePixelsX, _edgePixelsY, _flipRepeat);
	}
	
	//A quad has 4 vertices
	private void AddQuad(int _index, Vector3[] _verts, Vector3[] _normals, Vector2[] _uv, int[] _tri, Vector4 setupVerts, Vector4 _uvs, bool flipX, bool flipY)
	{
		// Quad _index owns vertices 4*_index to 4*_index+3 and triangle indices 6*_index to
		// 6*_index+5, so callers must pass distinct indices below the quad count the arrays were
		// sized for. setupVerts is (left, bottom, right, top) in world units, and _uvs the same in
		// UV fractions.
		int bottomLeft = _index*4;
		int topLeft = bottomLeft+1;
		int topRight = bottomLeft+2;
		int bottomRight = bottomLeft+3;
		
		// Vertex order: bottom-left, top-left, top-right, bottom-right.
		_verts[bottomLeft] = new Vector3(setupVerts.x, setupVerts.y, 0);
		_verts[topLeft] = new Vector3(setupVerts.x, setupVerts.w, 0);
		_verts[topRight] = new Vector3(setupVerts.z, setupVerts.w, 0);
		_verts[bottomRight] = new Vector3(setupVerts.z, setupVerts.y, 0);
		
		_normals[bottomLeft] = Vector3.back;
		_normals[topLeft] = Vector3.back;
		_normals[topRight] = Vector3.back;
		_normals[bottomRight] = Vector3.back;

		//u is width, v is height
		float uBL = _uvs.x;
		float vBL = _uvs.y;
		float uTR = _uvs.z;
		float vTR = _uvs.w;
		
		// flipY swaps the u values (left and right) and flipX the v values (bottom and top).
		if (flipY)
		{
			uBL = _uvs.z;
			uTR = _uvs.x;
		}
		
		if (flipX)
		{
			vBL = _uvs.w;
			vTR = _uvs.y;
		}

		_uv[bottomLeft] = new Vector2(uBL, vBL);
		_uv[topLeft] = new Vector2(uBL, vTR);
		_uv[topRight] = new Vector2(uTR, vTR);
		_uv[bottomRight] = new Vector2(uTR, vBL);
		
		// Triangles (BL, TL, TR) and (BL, TR, BR) wind clockwise as seen from -z, the same facing
		// as CreateSpritePlane.
		_tri[_index*6] = bottomLeft;
		_tri[_index*6+1] = topLeft;
		_tri[_index*6+2] = topRight;
		_tri[_index*6+3] = bottomLeft;
		_tri[_index*6+4] = topRight;
		_tri[_index*6+5] = bottomRight;
	}

	
	/// <summary>
	/// Random.Range with int arguments excludes the maximum, so texture 0, 1, 2 or 3 is picked.
	/// </summary>
	public SpriteBase CreatePaperSprite(float _spriteWidth, float _spriteHeight)
	{
		return CreatePaperSprite(_spriteWidth, _spriteHeight, Random.Range(0, 4));
	}
	
	/// <summary>
	/// Builds a parchment panel as a transparent blank parent with child sprites cut from one
	/// 512x512 quadrant of the parchment atlas: tiled fill, randomly varied edge strips, then four
	/// corners. Children sit at z -0.01, -0.02 and -0.03, so for a camera looking along +z the
	/// edges cover the fill and the corners cover the edges.
	/// </summary>
	public SpriteBase CreatePaperSprite(float _spriteWidth, float _spriteHeight, int _texture)
	{
		SpriteBase mainSprite = CreateBlankSprite(_spriteWidth, _spriteHeight);
		mainSprite.SetColor(new Color(1,1,1,0));
		
		SpriteBase sprite;
		float width = _spriteWidth*30;
		float height = _spriteHeight*30;
		
		string textureName = "textures/UI/parchmentPanelAtlas";
		
		Vector2 texturePos = new Vector2();
		
		// Quadrant choice: an odd _texture moves right by 512 px and a value above 1 moves up by
		// 512, so 3 gives (512, 512).
		if ((_texture%2) > 0)
		{
			texturePos.x += 512;
		}
		if (_texture > 1)
		{
			texturePos.y += 512;
		}
		
		// tcS is the 352 px fill tile, tl the 36 px edge strip thickness, tc the 75 px corner, and
		// s the 25 px left free at each end of an edge run. paperEdge is a 10 px margin and
		// paperPos a 1 px outward shift of edges and corners.
		Vector2 tl, tc, tcS, s;
		Vector4 paperPos = new Vector4(1,1,1,1);
		Vector4 paperEdge = new Vector4(10,10,10,10);
		
		
		Vector4 spriteInfo;
		tcS = new Vector2(352,352);
		tl = new Vector2(36,36);
		tc = new Vector2(75,75);
		s = new Vector2(25,25);
		
		// Fill tiles cover the size minus the 10 px margins in 352 px steps, with the last one cut
		// short. Example: 15 units is 450 px, which leaves 430 px, giving tiles of 352 and 78 px
		// placed at 10 and 362 px.
		for (int i = 0; i*tcS.y < height-paperEdge.y-paperEdge.w; i++)
		{
			for (int j = 0; j*tcS.x < width-paperEdge.x-paperEdge.z; j++)
			{
				// The source region starts 2 px inside the quadrant and is as large as the tile
				// shown, so short tiles are cropped rather than squeezed.
				spriteInfo = new Vector4(0+2+texturePos.x, 0+2+texturePos.y, Mathf.Min (352, (width-paperEdge.x-paperEdge.z-(j*352)))+2+texturePos.x, Mathf.Min (352, (height-(paperEdge.y)-paperEdge.w-(i*352)))+2+texturePos.y);
				sprite = CreateSprite(textureName, spriteInfo, (Mathf.Min (352, (width-paperEdge.x-paperEdge.z-(j*352))))/30f, (Mathf.Min (352, (height-(paperEdge.y)-paperEdge.w-(i*352)))/30f));
				mainSprite.AddChild(sprite);
				sprite.transform.localPosition = new Vector3(((paperEdge.x+j*352)/30.0f), ((paperEdge.y+i*352)/30.0f), -0.01f);
			}
		}
		
		// Left and right edge strips, 36 px thick, run up the sides in 352 px pieces, starting 35
		// px up and leaving 25 px at each end for the corners. Each strip takes one of two atlas
		// columns 39 px apart, chosen at random.
		for (int i = 0; i*tcS.y < height-paperEdge.y-paperEdge.w-s.y*2; i++)
		{
			int offSet = 0;
			if (Random.Range(0, 2) == 0)
			{
				offSet = (int)tl.x +3;
			}
			spriteInfo = new Vector4(0+5+tcS.x+offSet+texturePos.x, 0+2+texturePos.y, 0+5+tcS.x+tl.x+offSet+texturePos.x, 0+2+Mathf.Min (352, (height-paperEdge.y-paperEdge.w-s.y*2-(i*352)))+texturePos.y);
			sprite = CreateSprite(textureName, spriteInfo, (tl.x)/30.0f, (Mathf.Min (352, (height-paperEdge.y-paperEdge.w-s.y*2-(i*352))))/30.0f);
			mainSprite.AddChild(sprite);
			// The left strip sits 1 px outside the panel; the right strip's left side is at width
			// - 36 + 1 px.
			sprite.transform.localPosition = new Vector3(-paperPos.x/30.0f, ((paperEdge.y+s.y+i*352)/30.0f), -0.02f);
			
			offSet = 0;
			if (Random.Range(0, 2) == 0)
			{
				offSet = (int)tl.x +3;
			}
			spriteInfo = new Vector4(0+11+tcS.x+tl.x*2+offSet+texturePos.x, 0+2+texturePos.y, 0+11+tcS.x+tl.x*3+offSet+texturePos.x, 0+2+Mathf.Min (352, (height-paperEdge.y-paperEdge.w-s.y*2-(i*352)))+texturePos.y);
			sprite = CreateSprite(textureName, spriteInfo, (tl.x)/30.0f, (Mathf.Min (352, (height-paperEdge.y-paperEdge.w-s.y*2-(i*352))))/30.0f);
			mainSprite.AddChild(sprite);
			sprite.transform.localPosition = new Vector3(((width-tl.x+paperPos.z)/30.0f), ((paperEdge.y+s.y+i*352)/30.0f), -0.02f);
		}
		
		// Top and bottom strips match the side strips along the width, again choosing at random
		// between two atlas rows 39 px apart.
		for (int i = 0; i*tcS.x < width-paperEdge.x-paperEdge.z-s.x*2; i++)
		{
			int offSet = 0;
			if (Random.Range(0, 2) == 0)
			{
				offSet = (int)tl.y +3;
			}
			spriteInfo = new Vector4(0+2+texturePos.x, 0+5+tcS.y+offSet+texturePos.y, 0+2+Mathf.Min (352, (width-paperEdge.x-paperEdge.z-s.x*2-(i*352)))+texturePos.x, 0+5+tcS.y+tl.y+offSet+texturePos.y);
			sprite = CreateSprite(textureName, spriteInfo, Mathf.Min (352, (width-paperEdge.x-paperEdge.z-s.x*2-(i*352)))/30.0f, (tl.y)/30.0f);
			mainSprite.AddChild(sprite);
			sprite.transform.localPosition = new Vector3((paperEdge.x+s.x+i*352)/30.0f, (-paperPos.y)/30.0f, -0.02f);
			
			offSet = 0;
			if (Random.Range(0, 2) == 0)
			{
				offSet = (int)tl.y +3;
			}
			spriteInfo = new Vector4(0+2+texturePos.x, 0+11+tcS.y+tl.y*2+offSet+texturePos.y, 0+2+Mathf.Min (352, (width-paperEdge.x-paperEdge.z-s.x*2-(i*352)))+texturePos.x, 0+11+tcS.y+tl.y*3+offSet+texturePos.y);
			sprite = CreateSprite(textureName, spriteInfo, Mathf.Min (352, (width-paperEdge.x-paperEdge.z-s.x*2-(i*352)))/30.0f, (tl.y)/30.0f);
			mainSprite.AddChild(sprite);
			sprite.transform.localPosition = new Vector3(((paperEdge.x+s.x+i*352)/30.0f), ((height-tl.y+paperPos.w)/30.0f), -0.02f);
		}
		
		
		// Four 75 px corners, taken from the atlas beside the fill region and placed 1 px outside
		// each panel corner, in the order top-left, top-right, bottom-left, bottom-right.
		spriteInfo = new Vector4(0+5+tcS.x+texturePos.x, 0+8+tcS.y+tc.y+texturePos.y, 0+5+tcS.x+tc.x+texturePos.x, 0+8+tcS.y+tc.y*2+texturePos.y);
		sprite = CreateSprite(textureName, spriteInfo, tc.y/30.0f, tc.x/30.0f);
		mainSprite.AddChild(sprite);
		sprite.transform.localPosition = new Vector3(-paperPos.x/30.0f, (height-tc.y+paperPos.w)/30.0f, -0.03f);
		
		spriteInfo = new Vector4(0+8+tcS.x+tc.x+texturePos.x, 0+8+tcS.y+tc.y+texturePos.y, 0+8+tcS.x+tc.x*2+texturePos.x, 0+8+tcS.y+tc.y*2+texturePos.y);
		sprite = CreateSprite(textureName, spriteInfo, tc.y/30.0f, tc.x/30.0f);
		mainSprite.AddChild(sprite);
		sprite.transform.localPosition = new Vector3(((width-tc.x+paperPos.z)/30.0f), (height-tc.y+paperPos.w)/30.0f, -0.03f);
		
		spriteInfo = new Vector4(0+5+tcS.x+texturePos.x, 0+5+tcS.y+texturePos.y, 0+5+tcS.x+tc.x+texturePos.x, 0+5+tcS.y+tc.y+texturePos.y);
		sprite = CreateSprite(textureName, spriteInfo, tc.y/30.0f, tc.x/30.0f);
		mainSprite.AddChild(sprite);
		sprite.transform.localPosition = new Vector3(-paperPos.x/30.0f, (-paperPos.y)/30.0f, -0.03f);
		
		spriteInfo = new Vector4(0+8+tcS.x+tc.x+texturePos.x, 0+5+tcS.y+texturePos.y, 0+8+tcS.x+tc.x*2+texturePos.x, 0+5+tcS.y+tc.y+texturePos.y);
		sprite = CreateSprite(textureName, spriteInfo, tc.y/30.0f, tc.x/30.0f);
		mainSprite.AddChild(sprite);
		sprite.transform.localPosition = new Vector3(((width-tc.x+paperPos.z)/30.0f), (-paperPos.y)/30.0f, -0.03f);
	
		
		return mainSprite;
	}
	
	/// <summary>
	/// Builds a column from pixel rects of one texture: middle pieces stacked upward from local y
	/// 0, then bottom and top caps laid over them at z -0.03, against the middle's -0.02. Each
	/// piece's width comes from its own rect.
	/// </summary>
	public SpriteBase CreateVerticalSprite (string _spriteSourceName, float _spriteWidth, float _spriteHeight, Vector4 _bottomUVs, Vector4 _middleUVs, Vector4 _topUVs, Vector2 _overlaps)
	{
		string textureName = _spriteSourceName;
		
		SpriteBase mainSprite = CreateBlankSprite(_spriteWidth, _spriteHeight);
		mainSprite.SetColor(new Color(1,1,1,0));
		
		SpriteBase sprite;
		float height = _spriteHeight*30;

		int count = 0;
		float middleSpriteHeight = Mathf.Abs (_middleUVs.w - _middleUVs.y);
		Vector4 tempSpriteUVs;
		// The middle run covers the height minus both overlaps, in steps of the middle rect's
		// height, with the last piece cut short. Example: 3 units (90 px) with overlaps (10, 10)
		// and a 20 px middle leaves 70 px, giving pieces of 20, 20, 20 and 10 px at 0, 20, 40 and
		// 60 px.
		for (float currentHeight = height-_overlaps.x-_overlaps.y; currentHeight > 0; currentHeight -= middleSpriteHeight)
		{
			tempSpriteUVs = new Vector4(_middleUVs.x, _middleUVs.y, _middleUVs.z, _middleUVs.w);
			if (currentHeight<middleSpriteHeight)
			{
				// The shortened piece samples only as much of the middle rectangle as it shows.
				tempSpriteUVs.w = _middleUVs.y+currentHeight;
			}
			sprite = CreateSprite(textureName, tempSpriteUVs, Mathf.Abs(_middleUVs.x-_middleUVs.z)/30.0f, Mathf.Min(middleSpriteHeight, currentHeight)/30.0f);
			mainSprite.AddChild(sprite);
			sprite.transform.localPosition = new Vector3(0, (count)*middleSpriteHeight/30.0f, -0.02f);
			count ++;
		}

		//Bottom Sprite
		sprite = CreateSprite(textureName, _bottomUVs, Mathf.Abs(_bottomUVs.z-_bottomUVs.x)/30.0f, Mathf.Abs (_bottomUVs.w-_bottomUVs.y)/30.0f);
		mainSprite.AddChild(sprite);
		// The bottom cap is anchored at the parent's origin.
		sprite.transform.localPosition = new Vector3(0, 0, -0.03f);
		
		//Top Sprite
		sprite = CreateSprite(textureName, _topUVs, Mathf.Abs(_topUVs.z-_topUVs.x)/30.0f, Mathf.Abs(_topUVs.w-_topUVs.y)/30.0f);
		mainSprite.AddChild(sprite);
		// The top cap is placed so that its top edge meets _spriteHeight.
		sprite.transform.localPosition = new Vector3(0, (_spriteHeight-Mathf.Abs(_topUVs.w-_topUVs.y)/30.0f), -0.03f);

		return mainSprite;
	}
}
