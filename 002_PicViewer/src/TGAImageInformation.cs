namespace PicViewer
{
	/// <summary>
	/// Used to determine the color map type of a TGA image if included.
	/// </summary>
	public enum ColorMapType : byte
	{
		NO_COLOR_MAP = 0,
		COLOR_MAP_INCLUDED = 1
	}

	/// <summary>
	/// Sets the order of the scanning of the pixels to be read from the TGA
	/// image. Horizontal pixels can be read left or right and vertical pixels
	/// can be read from top to bottem.
	/// </summary>
	public enum FirstPixelDestination
	{
		UNKNOWN = 0,
		TOP_LEFT = 1,
		TOP_RIGHT = 2,
		BOTTOM_LEFT = 3,
		BOTTOM_RIGHT = 4
	}

	/// <summary>
	/// Indication of the direction of the horizontal transfer order for
	/// the pixels.  RIGHT means transfer from left most pixel to the
	/// right most pixel.
	/// Default value is UNKNOWN.
	/// </summary>
	public enum HorizontalTransferOrder
	{
		UNKNOWN = -1,
		RIGHT = 0,
		LEFT = 1
	}

	/// <summary>
	/// RLEPacketType uses True Vision's TGA Run-length encoding to compress
	/// the data of a TGA raw image.
	/// </summary>
	public enum RLEPacketType
	{
		RAW = 0,
		RUN_LENGTH = 1,
	}

	/// <summary>
	/// Displays the TGA Format. Default is UNKNOWN.
	/// </summary>
	public enum TGAFormat
	{
		UNKNOWN = 0,
		ORIGINAL_TGA = 100,
		NEW_TGA = 200
	}

	/// <summary>
	/// Indication of the direction of the vertical transfer order for the
	/// pixels. BOTTOM means transfer from most top/down pixel to the
	/// bottom/up most pixel.
	/// </summary>
	public enum VerticalTransferOrder
	{
		UNKNOWN = -1,
		BOTTOM = 0,
		TOP = 1
	}
}
