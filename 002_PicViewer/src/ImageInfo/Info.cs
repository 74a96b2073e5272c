/*
 * Reads the property items (EXIF, TIFF and GIF tags) of an image file through System.Drawing and
 * offers them as PropertyItems: the tag's name (or "Tag 0x…" when unknown) mapped to its value as
 * readable text. Numbers are listed comma-separated, rationals as "1/250" or decimals, text tags
 * without their terminating zeros, and long binary blocks or lists (tables, thumbnails) by their size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Text;

namespace ImageInfo
{
	/// <summary>
	/// Each property item is turned into a display name and a value text, and only the first value
	/// under each name is kept; the values are strings, so the image can be disposed when the
	/// constructor ends.
	/// </summary>
	public class Info
	{
		/// <summary>
		/// Numeric property IDs mapped to display names; an ID missing here is shown as "Tag 0x"
		/// plus four upper-case hex digits, e.g. 0x9C9B becomes "Tag 0x9C9B".
		/// </summary>
		private static readonly Dictionary<int, string> m_tTagNames = new Dictionary<int, string>
		{
			{ 0x0001, "GPS latitude ref" }, { 0x0002, "GPS latitude" }, { 0x0003, "GPS longitude ref" }, { 0x0004, "GPS longitude" },
			{ 0x0005, "GPS altitude ref" }, { 0x0006, "GPS altitude" }, { 0x0100, "Image width" }, { 0x0101, "Image height" },
			{ 0x0102, "Bits per sample" }, { 0x0103, "Compression" }, { 0x0106, "Photometric interpretation" },
			{ 0x010E, "Image description" }, { 0x010F, "Camera make" }, { 0x0110, "Camera model" }, { 0x0112, "Orientation" },
			{ 0x0115, "Samples per pixel" }, { 0x011A, "X resolution" }, { 0x011B, "Y resolution" }, { 0x0128, "Resolution unit" },
			{ 0x0131, "Software" }, { 0x013E, "White point" }, { 0x013F, "Primary chromaticities" }, { 0x0132, "Date time" }, { 0x013B, "Artist" }, { 0x0213, "YCbCr positioning" },
			{ 0x0301, "Gamma" }, { 0x0320, "Image title" }, { 0x501B, "Thumbnail data" }, { 0x5090, "Luminance table" },
			{ 0x5091, "Chrominance table" }, { 0x5100, "Frame delay" }, { 0x5101, "Loop count" }, { 0x8769, "EXIF offset" },
			{ 0x8298, "Copyright" }, { 0x829A, "Exposure time" }, { 0x829D, "F-number" }, { 0x8822, "Exposure program" },
			{ 0x8827, "ISO speed" }, { 0x9000, "EXIF version" }, { 0x9003, "Date time original" }, { 0x9004, "Date time digitized" },
			{ 0x9201, "Shutter speed" }, { 0x9202, "Aperture" }, { 0x9203, "Brightness" }, { 0x9204, "Exposure bias" },
			{ 0x9205, "Max aperture" }, { 0x9206, "Subject distance" }, { 0x9207, "Metering mode" }, { 0x9208, "Light source" },
			{ 0x9209, "Flash" }, { 0x920A, "Focal length" }, { 0x927C, "Maker note" }, { 0x9286, "User comment" },
			{ 0xA000, "FlashPix version" }, { 0xA001, "Color space" }, { 0xA002, "EXIF image width" }, { 0xA003, "EXIF image height" },
			{ 0xA402, "Exposure mode" }, { 0xA403, "White balance" }, { 0xA404, "Digital zoom ratio" },
			{ 0xA405, "Focal length in 35mm film" }, { 0xA406, "Scene capture type" }, { 0xA420, "Image unique ID" }
		};

		/// <summary>
		/// Filled once by the constructor; every value stored is a string from GetValueText, even
		/// though the type is object.
		/// </summary>
		public Dictionary<string, object> PropertyItems { get; private set; }

		public Info(string sFileName)
		{
			PropertyItems = new Dictionary<string, object>();
			// A file that cannot be loaded makes FromFile throw, and the exception leaves the
			// constructor, so no Info is created.
			using (Image tImage = Image.FromFile(sFileName))
			{
				foreach (PropertyItem tItem in tImage.PropertyItems)
				{
					string sName;
					if (!m_tTagNames.TryGetValue(tItem.Id, out sName))
						sName = "Tag 0x" + tItem.Id.ToString("X4");
					// Dictionary.Add throws on a duplicate key, so a second item with the same ID,
					// or with an ID that maps to the same name, is skipped.
					if (!PropertyItems.ContainsKey(sName))
						PropertyItems.Add(sName, GetValueText(tItem));
				}
			}
		}

		private static string GetValueText(PropertyItem tItem)
		{
			// A null value is treated as empty.
			byte[] baValue = tItem.Value ?? new byte[0];
			List<string> slValues = new List<string>();
			// The shorter of the declared length and the real byte count is used, so no read goes
			// past the array if Len and Value disagree.
			int iLength = Math.Min(tItem.Len, baValue.Length);

			// The resolution unit is shown by its ResolutionUnit name only when it is a short
			// whose value is a defined member; any other value falls through to the plain number.
			if (tItem.Id == 0x0128 && tItem.Type == 3 && iLength >= 2 && Enum.IsDefined(typeof(ResolutionUnit), BitConverter.ToUInt16(baValue, 0)))
				return ((ResolutionUnit)BitConverter.ToUInt16(baValue, 0)).ToString();
			// The first 8 bytes are skipped and the rest is read as UTF-8. A comment of 8 bytes or
			// less is handled by its type below.
			if (tItem.Id == 0x9286 && iLength > 8)      // character code (8 bytes) + comment
				return Encoding.UTF8.GetString(baValue, 8, iLength - 8).TrimEnd('\0', ' ');

			switch (tItem.Type)
			{
				case 2:     // ASCII
					return Encoding.UTF8.GetString(baValue, 0, iLength).TrimEnd('\0');
				case 3:     // unsigned short
					// Each loop steps by the element size and stops when a whole element no longer
					// fits, so stray bytes are dropped; e.g. 5 bytes of type 3 give two values.
					// BitConverter reads them in the platform's byte order.
					for (int i = 0; i + 2 <= iLength; i += 2)
						slValues.Add(BitConverter.ToUInt16(baValue, i).ToString());
					break;
				case 4:     // unsigned long
					for (int i = 0; i + 4 <= iLength; i += 4)
						slValues.Add(BitConverter.ToUInt32(baValue, i).ToString());
					break;
				case 9:     // signed long
					for (int i = 0; i + 4 <= iLength; i += 4)
						slValues.Add(BitConverter.ToInt32(baValue, i).ToString());
					break;
				case 5:     // unsigned rational
				case 10:    // signed rational
					// Each rational takes 8 bytes: the numerator, then the denominator.
					for (int i = 0; i + 8 <= iLength; i += 8)
					{
						double dNumerator = (tItem.Type == 5) ? (double)BitConverter.ToUInt32(baValue, i) : BitConverter.ToInt32(baValue, i);
						double dDenominator = (tItem.Type == 5) ? (double)BitConverter.ToUInt32(baValue, i + 4) : BitConverter.ToInt32(baValue, i + 4);
						// Numerator 1 over a denominator above 1 stays a fraction, e.g. 1/250
						// gives "1/250". Other values are divided and shown with up to four
						// decimals in the current culture, e.g. 28/10 gives "2.8" and 2/3 gives
						// "0.6667". A zero denominator gives "0".
						if (dNumerator == 1 && dDenominator > 1)
							slValues.Add("1/" + dDenominator.ToString(CultureInfo.InvariantCulture));
						else
							slValues.Add((dDenominator == 0 ? 0 : dNumerator / dDenominator).ToString("0.####"));
					}
					break;
				default:    // byte and undefined: short text as text, short data as bytes, else its size
					// Text means 1 to 64 bytes, all printable ASCII (32 to 126), with a zero
					// allowed only as the last byte; e.g. "Hello\0" passes.
					bool bText = iLength > 0 && iLength <= 64;
					for (int i = 0; i < iLength && bText; i++)
						bText = (baValue[i] >= 32 && baValue[i] < 127) || (baValue[i] == 0 && i == iLength - 1);
					if (bText)
						return Encoding.ASCII.GetString(baValue, 0, iLength).TrimEnd('\0');
					// Non-text data of 17 bytes or more is shown only by its size.
					if (iLength > 16)
						return "(" + iLength.ToString() + " bytes)";
					for (int i = 0; i < iLength; i++)
						slValues.Add(baValue[i].ToString());
					break;
			}
			// More than 16 values are summarized by their count. An empty list gives an empty
			// string.
			if (slValues.Count > 16)
				return "(" + slValues.Count.ToString() + " values)";
			return string.Join(", ", slValues.ToArray());
		}
	}
}
