/// <summary>
/// Four particle shader blend modes, from additive to multiply double.
/// </summary>
public enum ParticleShaderEnum{additive, additive_soft, alpha_blended, multiply_double}
