namespace ImageInfo
{
	/// <summary>
	/// Measurement units for Pixels per Cm or Pixels per Inch.
	/// </summary>
	public enum ResolutionUnit : ushort
	{
		dpi = 2,
		dpcm = 3
	}
}
