/*
 * Describes a texture laid out as a grid of equally sized sprites, with padding around each cell
 * and an optional pixel origin, and turns a sprite index into a pixel rectangle. GetSprite asks
 * the SpriteLoader for a new sprite cut to that rectangle. ChangeSpriteTo instead rewrites the UVs
 * of an existing sprite by dividing the rectangle by that sprite's texture size.
 */
using UnityEngine;

public class SpriteSheet {
	
	protected int numSprites;
	protected int width, height;
	protected float spriteWidth, spriteHeight;
	protected string textureName;
	/// <summary>
	/// Padding around each cell in pixels, applied by CalcUVInfo as x left, y top, z right and w
	/// bottom.
	/// </summary>
	protected Vector4 guttering;
	protected Vector2 origin;
  
  public SpriteSheet(string _textureName, int _width, int _height, float _spriteWidth, float _spriteHeight, Vector4 _guttering)
  {
    textureName = _textureName;
    width = _width;
    height = _height;
    // Cell count is columns times rows.
    numSprites = width * height;
    spriteWidth = _spriteWidth;
    spriteHeight = _spriteHeight;
    guttering = _guttering;
    
    origin = new Vector2();
  }
  
  public SpriteSheet(string _textureName, int _width, int _height, float _spriteWidth, float _spriteHeight, Vector4 _guttering, Vector2 _origin)
  {
    textureName = _textureName;
    width = _width;
    height = _height;
    numSprites = width * height;
    spriteWidth = _spriteWidth;
    spriteHeight = _spriteHeight;
    guttering = _guttering;
    
    origin = _origin;
  }
  
  public string TextureName
  {
    get
    {
      return textureName;
    }
  }
  
	public SpriteBase GetSprite(int _spriteNumber, float _spriteInGameWidth, float _spriteInGameHeight)
  {
    // Uses a hue shift of zero.
    return GetSprite(_spriteNumber, _spriteInGameWidth, _spriteInGameHeight, 0f);
  }
  
	public SpriteBase GetSprite(int _spriteNumber, float _spriteInGameWidth, float _spriteInGameHeight, float _hueShift)
  {
    Vector4 uvInfo = CalcUVInfo(_spriteNumber, width, spriteWidth, spriteHeight, guttering, origin);
    return SpriteLoader.GetSpriteLoader().CreateSprite(textureName, uvInfo, _spriteInGameWidth, _spriteInGameHeight, _hueShift);
  }
  
  public void ChangeSpriteTo(SpriteBase _sprite, int _spriteNumber)
  {
    Vector4 uvInfo = CalcUVInfo(_spriteNumber, width, spriteWidth, spriteHeight, guttering, origin);
    // CalcUVInfo gives pixel coordinates; dividing by the sprite's texture dimensions turns each
    // corner into 0 to 1 UV space. The corners are passed in the order up-left, up-right,
    // down-left, down-right.
    Vector2 upLeft = new Vector2(((float)uvInfo.x) / ((float)_sprite.textureWidth), ((float)uvInfo.y) / ((float)_sprite.textureHeight));
    Vector2 upRight = new Vector2(((float)uvInfo.z) / ((float)_sprite.textureWidth), ((float)uvInfo.y) / ((float)_sprite.textureHeight));
    Vector2 downLeft = new Vector2(((float)uvInfo.x) / ((float)_sprite.textureWidth), ((float)uvInfo.w) / ((float)_sprite.textureHeight));
    Vector2 downRight = new Vector2(((float)uvInfo.z) / ((float)_sprite.textureWidth), ((float)uvInfo.w) / ((float)_sprite.textureHeight));
    Vector2[] uvs = new Vector2[4] { upLeft, upRight, downLeft, downRight };
    _sprite.SetUVs(uvs);
  }
  
	public Vector4 GetUVInfo(int _spriteNumber)
  {
    return CalcUVInfo(_spriteNumber, width, spriteWidth, spriteHeight, guttering, origin);    
  }
  
  /// <summary>
  /// Indices run row by row: the column is index mod width and the row is index divided by width,
  /// using integer division since both operands are ints. Each cell spans the sprite size plus both
  /// gutters; the gutters are trimmed off each side and the origin is added. Example: width 4,
  /// 16x16 sprites, all gutters 1, origin 0 and index 6 give column 2, row 1, a pitch of 18 and the
  /// rectangle (37, 19, 53, 35).
  /// </summary>
  public static Vector4 CalcUVInfo(int _spriteNumber, int _width, float _spriteWidth, float _spriteHeight, Vector4 _guttering, Vector2 _origin)
  {
    Vector4 uvInfo;
    float x = _spriteNumber % _width;
    float y = _spriteNumber / _width;
    float actualWidth =  _spriteWidth + _guttering.x + _guttering.z;
    float actualHeight =  _spriteHeight + _guttering.y + _guttering.w;
    uvInfo = new Vector4((x * actualWidth) + _guttering.x + _origin.x, 
                     (y * actualHeight) + _guttering.y + _origin.y, 
                     ((x + 1) * actualWidth) - _guttering.z + _origin.x, 
                     ((y + 1) * actualHeight) - _guttering.w + _origin.y);
    return uvInfo;
  }
}
