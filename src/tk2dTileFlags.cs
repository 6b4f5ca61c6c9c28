/// <summary>
/// Tile flip and rotation bits 24, 25 and 26, combinable by OR.
/// </summary>
[System.Flags]
public enum tk2dTileFlags {
	None = 0,
	FlipX = 16777216,
	FlipY = 33554432,
	Rot90 = 67108864,
}
