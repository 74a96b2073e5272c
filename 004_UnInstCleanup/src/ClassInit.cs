/*
 * Builds, searches and edits one in-memory text buffer that holds settings either as name="value"
 * lines under [section] headers or as <name>value</name> elements, and writes or reads that buffer
 * as a file or string. Add methods append entries through AddString, which indents by the current
 * sub-entry depth, while Set methods use DeleteString to replace the first existing entry in
 * place. Readers scan the buffer with plain substring searches and record the position after each
 * match in m_iSearchPos, so the GetNext methods continue from the last successful lookup. In XML
 * style the root element name comes from SetFileType or from the loaded data and is wrapped around
 * the body only on output.
 */
using System;
using System.IO;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace UnInstCleanup
{
	/*
	 * Class ClassInit is used to store or retrieve config data
	 */
	public class ClassInit
	{
		/*
		 * CInit Class allows to save and read values to/from INI-Files or XML-Files
		 * Values can be either Int, Float or String
		 * Internally, data is stored in one big string. Internally, it's a mixture
		 * of INI- or XML- style.
		 * SubEntrybegin/SubEntryEnd: If in INI-Mode, a section [SubEntry] will be added. In XML-Mode, a tag <SubEntry> will be added.
		 * EntrySetXxx: If in INI-Mode, a value name="value" will be added. In XML-Mode, <EntryName>value</EntryName> will be added in the current position (within a subSection or not).
		 * */
		public static string CINIT_XMLHEAD = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";	//Header
		public static string CINIT_DEFAULTTYPE = "InitFile";
		public static string CINIT_TABSPACE = "  ";
		public static string CINIT_LINEFEED = "\r\n";
		public static string CINIT_CHARSET_DEF = "utf-8";
		/// <summary>
		/// Nesting limit for XML-style sub-entries; INI style allows only one open section at a
		/// time, as enforced in SubEntryBegin.
		/// </summary>
		public static int CINIT_MAX_SUBENTRIES = 100;
		/// <summary>
		/// Fixed in the constructor; every pattern built for writing, searching and deleting
		/// depends on it, so searches in one style do not match text written in the other.
		/// </summary>
		private bool m_bXMLStyle;
		private string m_sFileType;
		private string m_sXMLHead;
		private string m_sXMLTail;
		/// <summary>
		/// Body text only: in XML style the declaration, root open tag and root close tag are kept
		/// in m_sXMLHead and m_sXMLTail and are added only by SaveToString.
		/// </summary>
		private string m_sXMLData;
		private string m_sCharSet;
		/// <summary>
		/// Depth of open sub-entries, raised by SubEntryBegin and lowered by SubEntryEnd; AddString
		/// uses it for indentation, and Clear does not reset it.
		/// </summary>
		private Int32 m_iSubEntryCount;
		/// <summary>
		/// Index just past the closing tag or quote of the last successful lookup; 0 after
		/// construction and after Clear.
		/// </summary>
		private int m_iSearchPos;

		/// <summary>
		/// Head and tail stay empty in INI style, so SaveToString then emits only the body. An
		/// unknown charset name leaves m_sCharSet empty, which makes file I/O use the default
		/// encoding.
		/// </summary>
		public ClassInit(bool bXMLStyle, string sCharset)
		{
			m_bXMLStyle = bXMLStyle;
			if (bXMLStyle) {
				m_sXMLHead = CINIT_XMLHEAD + CINIT_LINEFEED + "<" + CINIT_DEFAULTTYPE + ">" + CINIT_LINEFEED;
				m_sXMLTail = "</" + CINIT_DEFAULTTYPE + ">" + CINIT_LINEFEED;
			} else {
				m_sXMLHead = "";
				m_sXMLTail = "";
			}
			m_sXMLData = "";
			m_sFileType = CINIT_DEFAULTTYPE;
			m_iSearchPos = 0;
			m_iSubEntryCount = 0;
			SetCharset(sCharset);
		}
		/// <summary>
		/// Ignored in INI style. Rebuilds the root tags, e.g. "Settings" gives &lt;Settings&gt;
		/// before the body and &lt;/Settings&gt; after it.
		/// </summary>
		public void SetFileType(string sFileType)
		{
			if (m_bXMLStyle) {
				m_sFileType = sFileType;
				m_sXMLHead = CINIT_XMLHEAD + CINIT_LINEFEED + "<" + m_sFileType + ">" + CINIT_LINEFEED;
				m_sXMLTail = "</" + m_sFileType + ">" + CINIT_LINEFEED;
			}
		}
		public string GetFileType()
		{
			if (m_bXMLStyle) {
				return m_sFileType;
			}
			return "";
		}
		/// <summary>
		/// The name is kept only if Encoding.GetEncoding accepts it; otherwise the empty string
		/// tells SaveToFile and LoadFromFile to use the default encoding.
		/// </summary>
		public void SetCharset(string sCharset)
		{
			try {
				Encoding encode = System.Text.Encoding.GetEncoding(sCharset);
				m_sCharSet = sCharset;
			} catch (Exception e) {
				m_sCharSet = "";
			}
		}
		/// <summary>
		/// Retrieves the Charset of this object
		/// </summary>
		/// <returns>Name of current charset</returns>
		public string GetCharset()
		{
			return m_sCharSet;
		}
		/// <summary>
		/// Only IOException is turned into false; other exceptions from File.WriteAllText, such as
		/// UnauthorizedAccessException, reach the caller.
		/// </summary>
		public bool SaveToFile(string sFileName, bool bUseDefaultCharset)
		{
			/*
			 * Write to File: Content of m_sXMLData will be written, plus
			 * some header/footer will be added if in XML-Style mode.
			 * */
			string sTmp;
			bool bSuccess = true;

			sTmp = SaveToString();
			try {
				if (bUseDefaultCharset || m_sCharSet == "") {
					File.WriteAllText(sFileName, sTmp);
				} else {
					File.WriteAllText(sFileName, sTmp, System.Text.Encoding.GetEncoding(m_sCharSet));
				}
			} catch (IOException e) {
				bSuccess = false;
			}
			return bSuccess;
		}
		/// <summary>
		/// In XML style the result is head, body and tail, so an empty body still yields the
		/// declaration and an empty root element.
		/// </summary>
		public string SaveToString()
		{
			string sTmp = "";
			if (m_bXMLStyle) {
				sTmp = m_sXMLHead;
			}
			if (m_sXMLData.Length > 0) {
				sTmp += m_sXMLData;
			}
			if (m_bXMLStyle) {
				sTmp += m_sXMLTail;
			}
			return sTmp;
		}
		/// <summary>
		/// A read error of any kind returns false and leaves the current buffer untouched;
		/// otherwise the result of LoadFromString is returned.
		/// </summary>
		public bool LoadFromFile(string sFileName, bool bUseDefaultCharset)
		{
			/*
			 * Read from file
			 * */
			bool bSuccess = true;
			string sTmp = "";
			try {
				if (bUseDefaultCharset || m_sCharSet == "") {
					sTmp = File.ReadAllText(sFileName);
				} else {
					sTmp = File.ReadAllText(sFileName, System.Text.Encoding.GetEncoding(m_sCharSet));
				}
			} catch (Exception e) {
				bSuccess = false;
			}

			if (!bSuccess) {
				return false;
			}
			return LoadFromString(sTmp);
		}
		/// <summary>
		/// In XML style the root element is the first tag after the declaration's "?&gt;", and the
		/// body is everything from the line break after that tag up to the matching closing tag.
		/// </summary>
		public bool LoadFromString(string sData)
		{
			/*
			 * If in XML-Style mode, remove any XML-Header/Footer
			 * In any case, copy sData into m_sXMLData
			 * */
			string sTmp;
			Int32 iFirst = -1;
			Int32 iLast = -1;
			if (m_bXMLStyle) {
				// Example: for "<?xml ...?>\r\n<Cfg>\r\n<A>1</A>\r\n</Cfg>" iFirst lands on the
				// '<' of <Cfg> and iLast on its '>', the file type becomes "Cfg", and the body
				// becomes "<A>1</A>\r\n".
				iFirst = sData.IndexOf("?>", 0);
				if (iFirst != -1) {
					iFirst = sData.IndexOf("<", iFirst);
					if (iFirst != -1) {
						iLast = sData.IndexOf(">", iFirst);
					}
				}
				// Without a declaration or a root tag the file type is reset to the default and
				// the buffer is left unchanged.
				if ((iFirst == -1) || (iLast == -1)) {
					SetFileType(CINIT_DEFAULTTYPE);
					return false;
				} else {
					
					iFirst++;
					sTmp = sData.Substring(iFirst, (iLast - iFirst));
					
					/* sTmp holds the name of the FileType
					 * */
					SetFileType(sTmp);

					// Skips one CR and then one LF so the body starts on the first entry line,
					// matching what SaveToString writes after the root tag.
					iFirst = iLast + 1;
					if (iFirst < sData.Length) {
						if (sData[iFirst] == '\r') {
							iFirst++;
						}
						if ((iFirst < sData.Length) && (sData[iFirst] == '\n')) {
							iFirst++;
						}
					}
				}
				
				sTmp = "</" + sTmp + ">";
				iLast = sData.IndexOf(sTmp, iFirst);
				// A missing closing tag returns false, but the file type has already been changed
				// to the name read above.
				if (iLast == -1) {
					return false;
				}
				m_sXMLData = sData.Substring(iFirst, (iLast - iFirst));
			} else {
				// INI data is taken verbatim without any checks.
				m_sXMLData = sData;
			}
			m_iSearchPos = 0;
			return true;
		}
		/// <summary>
		/// Style, charset, file type and sub-entry depth are kept.
		/// </summary>
		public void Clear()
		{
			m_sXMLData = "";
			m_iSearchPos = 0;
		}
		/// <summary>
		/// Removes only the first matching entry together with its trailing line break; returns
		/// false if there is none.
		/// </summary>
		public bool EntryDeleteString(string sEntry)
		{
			return DeleteString(sEntry, "");
		}
		/// <summary>
		/// Unlike EntryGetString, an entry with an empty value counts as found; the lookup also
		/// moves m_iSearchPos.
		/// </summary>
		public bool IsEntryFound(string sEntryName)
		{
			string sTemp = "";
			return IsStringFound(0, sEntryName, ref sTemp);
		}
		/// <summary>
		/// DeleteString splices the rebuilt line over the first existing entry, so the entry keeps
		/// its place and its old indentation, because the cut starts at the entry name. If no entry
		/// exists and bAllowAdd is true, the entry is appended at the current depth; otherwise
		/// false is returned and the buffer is unchanged.
		/// </summary>
		public bool EntrySetString(string sEntryName, string sEntryValue, bool bAllowAdd)
		{
			string sEntry;
			if (m_bXMLStyle) {
				sEntry = "<" + sEntryName + ">" + sEntryValue + "</" + sEntryName + ">" + CINIT_LINEFEED;
			} else {
				sEntry = sEntryName + "=\"" + sEntryValue + "\"" + CINIT_LINEFEED;
			}
			//Try to find and replace an existing entry
			bool bSuccess = DeleteString(sEntryName, sEntry);
			if (!bSuccess) {
				//Adds Data to the end of string
				if (bAllowAdd) {
					EntryAddString(sEntryName, sEntryValue);
					bSuccess = true;
				}
			}
			return bSuccess;
		}
		/// <summary>
		/// The typed setters pass bAllowAdd as false, so they only replace existing entries and
		/// return false for a name not yet present.
		/// </summary>
		public bool EntrySetInt(string sEntryName, int iEntryValue)
		{
			return EntrySetString(sEntryName, iEntryValue.ToString(), false);
		}
		/// <summary>
		/// The invariant culture writes 1.5f as "1.5" on any system locale, matching the parse in
		/// EntryGetFloat.
		/// </summary>
		public bool EntrySetFloat(string sEntryName, float fEntryValue)
		{
			string sValue = "";
			try {
				sValue = fEntryValue.ToString(CultureInfo.InvariantCulture);
			} catch (Exception e) {
				sValue = "";
			}
			return EntrySetString(sEntryName, sValue, false);
		}
		/// <summary>
		/// Stored as "1" or "0"; the readers treat only the integer 1 as true.
		/// </summary>
		public bool EntrySetBool(string sEntryName, bool bEntryValue)
		{
			string sEntryVal = "0";
			if (bEntryValue) {
				sEntryVal = "1";
			}
			return EntrySetString(sEntryName, sEntryVal, false);
		}
		/// <summary>
		/// Stored as lowercase hex without separators, e.g. bytes 0x0A and 0xFF give "0aff".
		/// </summary>
		public bool EntrySetByte(string sEntryName, byte[] baValue)
		{
			string sTemp = "";
			sTemp = ByteToString(baValue);
			return EntrySetString(sEntryName, sTemp, false);
		}
		/// <summary>
		/// Always appends, even if the name already exists; lookups then return the first
		/// occurrence, and later ones are reached through the GetNext methods.
		/// </summary>
		public void EntryAddString(string sEntryName, string sEntryValue)
		{
			string sEntry;
			if (m_bXMLStyle) {
				sEntry = "<" + sEntryName + ">" + sEntryValue + "</" + sEntryName + ">" + CINIT_LINEFEED;
			} else {
				sEntry = sEntryName + "=\"" + sEntryValue + "\"" + CINIT_LINEFEED;
			}
			AddString(sEntry);
		}
		public void EntryAddInt(string sEntryName, int iEntryValue)
		{
			EntryAddString(sEntryName, iEntryValue.ToString());
		}
		public void EntryAddFloat(string sEntryName, float fEntryValue)
		{
			string sValue = "";
			try {
				sValue = fEntryValue.ToString(CultureInfo.InvariantCulture);
			} catch (Exception e) {
				sValue = "";
			}
			EntryAddString(sEntryName, sValue);
		}
		public void EntryAddBool(string sEntryName, bool bEntryValue)
		{
			string sEntryVal = "0";
			if (bEntryValue) {
				sEntryVal = "1";
			}
			EntryAddString(sEntryName, sEntryVal);
		}
		public void EntryAddByte(string sEntryName, byte[] baValue)
		{
			string sTemp = "";
			sTemp = ByteToString(baValue);
			EntryAddString(sEntryName, sTemp);
		}
		/// <summary>
		/// An empty stored value counts as missing and yields sDefaultValue;
		/// EntryGetStringEmptyAllowed keeps empty values.
		/// </summary>
		public string EntryGetString(string sEntryName, string sDefaultValue)
		{
			string sTemp = FindString(0, sEntryName);
			if (sTemp.Length > 0) {
				return sTemp;
			}
			return sDefaultValue;
		}
		public string EntryGetStringEmptyAllowed(string sEntryName, string sDefaultValue)
		{
			string sTemp = "";
			if (!IsStringFound(0, sEntryName, ref sTemp)) {
				sTemp = sDefaultValue;
			}
			return sTemp;
		}
		/// <summary>
		/// A present but non-numeric value gives 0, not iDefaultValue, because StringToInteger maps
		/// parse failures to 0.
		/// </summary>
		public Int32 EntryGetInt(string sEntryName, Int32 iDefaultValue)
		{
			string sVal;
			sVal = FindString(0, sEntryName);
			if (sVal.Length == 0) {
				return iDefaultValue;
			}
			return StringToInteger(sVal);
		}
		/// <summary>
		/// Falls back to fDefaultValue both when the entry is missing and when its text does not
		/// parse as an invariant-culture float.
		/// </summary>
		public float EntryGetFloat(string sEntryName, float fDefaultValue)
		{
			string sVal;
			float fTemp = fDefaultValue;
			sVal = FindString(0, sEntryName);
			if (sVal.Length == 0) {
				return fDefaultValue;
			}
			try {
				fTemp = float.Parse(sVal, CultureInfo.InvariantCulture);
			} catch (Exception e) {
				fTemp = fDefaultValue;
			}
			return fTemp;
		}
		/// <summary>
		/// Any value other than the integer 1, e.g. "true" or "2", reads as false.
		/// </summary>
		public bool EntryGetBool(string sEntryName, bool bDefaultValue)
		{
			string sVal;
			sVal = FindString(0, sEntryName);
			if (sVal.Length == 0) {
				return bDefaultValue;
			}
			return (StringToInteger(sVal) == 1);
		}
		/// <summary>
		/// Odd-length or non-hex stored text returns null rather than baDefaultValue.
		/// </summary>
		public byte[] EntryGetByte(string sEntryName, byte[] baDefaultValue)
		{
			string sVal;
			sVal = FindString(0, sEntryName);
			if (sVal.Length == 0) {
				return baDefaultValue;
			}
			return StringToByte(sVal);
		}
		/// <summary>
		/// Starts at m_iSearchPos, so repeated calls walk through same-named entries in order; a
		/// miss returns "" and leaves m_iSearchPos where it was. Any lookup from 0, such as
		/// EntryGetString, moves it back to the front.
		/// </summary>
		public string EntryGetNextString(string sEntryName)
		{
			return FindString(m_iSearchPos, sEntryName);
		}
		/// <summary>
		/// A missing or empty value gives 0.
		/// </summary>
		public Int32 EntryGetNextInt(string sEntryName)
		{
			string sTemp = FindString(m_iSearchPos, sEntryName);
			return StringToInteger(sTemp);
		}
		public bool EntryGetNextBool(string sEntryName)
		{
			string sTemp = FindString(m_iSearchPos, sEntryName);
			return (StringToInteger(sTemp) == 1);
		}
		/// <summary>
		/// XML style opens an element and allows up to CINIT_MAX_SUBENTRIES levels; INI style
		/// writes a [name] header and allows one open section, so a second call before SubEntryEnd
		/// is ignored. The header is indented at the old depth, and the depth is raised afterwards,
		/// so following entries get one more level.
		/// </summary>
		public void SubEntryBegin(string sSubEntryName)
		{
			string sTemp;
			if (m_bXMLStyle) {
				if ((m_iSubEntryCount + 1) > CINIT_MAX_SUBENTRIES) {
					return;
				}
				sTemp = "<" + sSubEntryName + ">" + CINIT_LINEFEED;
			} else {
				if ((m_iSubEntryCount + 1) > 1) {
					return;
				}
				sTemp = "[" + sSubEntryName + "]" + CINIT_LINEFEED;
			}
			AddString(sTemp);
			m_iSubEntryCount++;
		}
		/// <summary>
		/// Does nothing when no sub-entry is open. The name is not compared with the one given to
		/// SubEntryBegin, so in XML style the caller passes the same name; INI style writes only an
		/// empty line to end the section.
		/// </summary>
		public void SubEntryEnd(string sSubEntryName)
		{
			string sTemp;
			if ((m_iSubEntryCount - 1) < 0) {
				return;
			}
			
			if (m_bXMLStyle) {
				sTemp = "</" + sSubEntryName + ">" + CINIT_LINEFEED;
			} else {
				sTemp = CINIT_LINEFEED;
			}
			AddString(sTemp);
			m_iSubEntryCount--;
		}
		/// <summary>
		/// Finds the first section or element with the given name, then the first entry named
		/// sSubEntryName after it.
		/// </summary>
		public string SubEntryGetString(string sEntryName, string sSubEntryName)
		{
			return FindSubString(0, sEntryName, sSubEntryName);
		}
		public Int32 SubEntryGetInt(string sEntryName, string sSubEntryName)
		{
			string sTemp = FindSubString(0, sEntryName, sSubEntryName);
			return StringToInteger(sTemp);
		}
		public bool SubEntryGetBool(string sEntryName, string sSubEntryName)
		{
			string sTemp = FindSubString(0, sEntryName, sSubEntryName);
			return (StringToInteger(sTemp) == 1);
		}
		/// <summary>
		/// Starts at m_iSearchPos, which lets a caller walk repeated sections of the same name.
		/// </summary>
		public string SubEntryGetNextString(string sEntryName, string sSubEntryName)
		{
			return FindSubString(m_iSearchPos, sEntryName, sSubEntryName);
		}
		public Int32 SubEntryGetNextInt(string sEntryName, string sSubEntryName)
		{
			string sTemp = FindSubString(m_iSearchPos, sEntryName, sSubEntryName);
			return StringToInteger(sTemp);
		}
		public bool SubEntryGetNextBool(string sEntryName, string sSubEntryName)
		{
			string sTemp = FindSubString(m_iSearchPos, sEntryName, sSubEntryName);
			return (StringToInteger(sTemp) == 1);
		}
		/// <summary>
		/// Example: with body "Top=\"12\"\r\n" and name "Top", iPos1 ends just after Top=", iPos2
		/// sits on the closing quote, the result is "12", and m_iSearchPos points at the \r. The
		/// pattern is matched anywhere in the text, so in INI style a search for "Top" also matches
		/// inside "WinTop=\"".
		/// </summary>
		private string FindString(int iBegin, string sSearchVal)
		{
			/*
			 * Try to strip off <xxx>yyy</xxx> or xxx="yyy"
			 * */
			string sSearchPat;
			if (m_bXMLStyle) {
				sSearchPat = "<" + sSearchVal + ">";
			} else {
				sSearchPat = sSearchVal + "=\"";
			}
			Int32 iPos1 = m_sXMLData.IndexOf(sSearchPat, iBegin);
			if (iPos1 == -1) {
				return "";
			}
			iPos1 += sSearchPat.Length;
			if (m_bXMLStyle) {
				sSearchPat = "</" + sSearchVal + ">";
			} else {
				sSearchPat = "\"";
			}
			int iPos2 = FindValueEnd(sSearchPat, iPos1);
			if (iPos2 == -1) {
				return "";
			}
			m_iSearchPos = iPos2 + sSearchPat.Length;
			return m_sXMLData.Substring(iPos1, (iPos2 - iPos1));
		}
		/// <summary>
		/// Same search as FindString, but success is reported separately, so an empty value is told
		/// apart from a missing entry.
		/// </summary>
		private bool IsStringFound(int iBegin, string sSearchVal, ref string sResultValue)
		{
			string sSearchPat;
			if (m_bXMLStyle) {
				sSearchPat = "<" + sSearchVal + ">";
			} else {
				sSearchPat = sSearchVal + "=\"";
			}
			Int32 iPos1 = m_sXMLData.IndexOf(sSearchPat, iBegin);
			if (iPos1 == -1) {
				return false;
			}
			iPos1 += sSearchPat.Length;
			if (m_bXMLStyle) {
				sSearchPat = "</" + sSearchVal + ">";
			} else {
				sSearchPat = "\"";
			}
			int iPos2 = FindValueEnd(sSearchPat, iPos1);
			if (iPos2 == -1) {
				return false;
			}
			m_iSearchPos = iPos2 + sSearchPat.Length;
			sResultValue = m_sXMLData.Substring(iPos1, (iPos2 - iPos1));
			return true;
		}
		private string FindSubString(int iBegin, string sSearchVal, string sSubSearchVal)
		{
			string sSearchPat;
			if (m_bXMLStyle) {
				sSearchPat = "<" + sSearchVal + ">";
			} else {
				sSearchPat = "[" + sSearchVal + "]";
			}
			Int32 iPos1 = m_sXMLData.IndexOf(sSearchPat, iBegin);
			if (iPos1 == -1) {
				return "";
			}
			// Skips the header and the two CINIT_LINEFEED characters that SubEntryBegin writes
			// after it. The entry search that follows continues past the end of the section.
			iPos1 += (sSearchPat.Length + 2);
			if (m_bXMLStyle) {
				sSearchPat = "<" + sSubSearchVal + ">";
			} else {
				sSearchPat = sSubSearchVal + "=\"";
			}
			iPos1 = m_sXMLData.IndexOf(sSearchPat, iPos1);
			if (iPos1 == -1) {
				return "";
			}
			iPos1 += sSearchPat.Length;
			if (m_bXMLStyle) {
				sSearchPat = "</" + sSubSearchVal + ">";
			} else {
				sSearchPat = "\"";
			}
			int iPos2 = FindValueEnd(sSearchPat, iPos1);
			if (iPos2 == -1) {
				return "";
			}
			m_iSearchPos = iPos2 + sSearchPat.Length;
			return m_sXMLData.Substring(iPos1, (iPos2 - iPos1));
		}
		//----------------------- Private Functions -----------------------------
		/// <summary>
		/// Finds the closing pattern sEndPat of a value that starts at iBegin; -1 if there is none.
		/// In XML style that is the first closing tag. In INI style it is the first quote that
		/// closes its line or the data, so the value may hold quotes itself, such as a quoted
		/// command line.
		/// </summary>
		private int FindValueEnd(string sEndPat, int iBegin)
		{
			int iPos = m_sXMLData.IndexOf(sEndPat, iBegin);
			while (!m_bXMLStyle && iPos != -1 && iPos + 1 < m_sXMLData.Length && m_sXMLData[iPos + 1] != '\r' && m_sXMLData[iPos + 1] != '\n') {
				iPos = m_sXMLData.IndexOf(sEndPat, iPos + 1);
			}
			return iPos;
		}
		public void AddString(string sValue)
		{
			// One CINIT_TABSPACE per open sub-entry, plus one in XML style for the root element;
			// e.g. at depth 1 in XML style the line starts with four spaces.
			string sTemp = "";
			Int32 iCount = m_iSubEntryCount;
			if (m_bXMLStyle) {
				iCount++;
			}
			for (int i = 0; i < iCount; i++) {
				sTemp += CINIT_TABSPACE;
			}
			sTemp += sValue;
			m_sXMLData += sTemp;
		}
		/// <summary>
		/// Cuts from the first opening pattern through its terminator and one following line break,
		/// then puts sInsertVal in that gap; an empty sInsertVal deletes the entry. Example: body
		/// "A=\"1\"\r\nB=\"2\"\r\n" and name "A" give iPos1 0 and iPos2 5, then 7, leaving
		/// "B=\"2\"\r\n".
		/// </summary>
		private bool DeleteString(string sValue, string sInsertVal)
		{
			string sSearchPat1;
			string sSearchPat2;
			string sP1;
			string sP2;
			string sR;
			Int32 iPos1;
			Int32 iPos2;
			int iLen = 0;
			if (m_bXMLStyle) {
				sSearchPat1 = "<" + sValue + ">";
			} else {
				sSearchPat1 = sValue + "=\"";
			}
			iPos1 = m_sXMLData.IndexOf(sSearchPat1, 0);
			if (iPos1 == -1) {
				return false;
			}
			if (m_bXMLStyle) {
				sSearchPat2 = "</" + sValue + ">";
			} else {
				sSearchPat2 = "\"";
			}
			iPos2 = FindValueEnd(sSearchPat2, (iPos1 + sSearchPat1.Length));
			if (iPos2 == -1) {
				return false;
			}
			iPos2 += (sSearchPat2.Length);
			sP1 = m_sXMLData.Substring(0, iPos1);
			// The two CINIT_LINEFEED characters are dropped whenever they fit in the buffer,
			// without comparing them, on the basis that entries end as the add methods write them.
			if ((iPos2 + CINIT_LINEFEED.Length) <= m_sXMLData.Length) {
				iPos2 += CINIT_LINEFEED.Length;
			}
			iLen = (m_sXMLData.Length - iPos2);
			if (iLen > 0) {
				sP2 = m_sXMLData.Substring(iPos2, iLen);
			} else {
				sP2 = "";
			}
			/* We now have 2 strings ,sP1 and sP2
			    * We need to merge these with sInsertVal in between,
			    * effectively replacing the search pattern */
			m_sXMLData = sP1 + sInsertVal + sP2;
			if (m_iSearchPos > m_sXMLData.Length) {
				m_iSearchPos = m_sXMLData.Length;
			}
			return true;
		}
		private float StringToFloat(string sValue, float fDefaultValue)
		{
			if (sValue.Length == 0) {
				return fDefaultValue;
			}
			try {
				return float.Parse(sValue, CultureInfo.InvariantCulture);
			} catch (Exception e) {
				return fDefaultValue;
			}

		}
		/// <summary>
		/// Null, empty and unparsable text all give 0; int.Parse uses the current culture.
		/// </summary>
		private int StringToInteger(string sValue)
		{
			int iTemp = 0;
			try {
				if (sValue != null) {
					if (sValue.Length > 0) {
						iTemp = int.Parse(sValue);
					}
				}
			} catch (Exception e) {
				iTemp = 0;
			}
			return iTemp;
		}
		private string ByteToString(byte[] baArray)
		{
			if (baArray.Length == 0) {
				return "";
			}
			// BitConverter yields text like "0A-FF", which becomes "0aff" once dashes are removed
			// and letters lowered.
			return BitConverter.ToString(baArray).Replace("-", "").ToLowerInvariant();
		}
		/// <summary>
		/// Reads two hex digits per byte; empty, odd-length or non-hex input returns null.
		/// </summary>
		private byte[] StringToByte(string sString)
		{
			byte[] baData = null;
			if ((sString.Length == 0) || (sString.Length % 2 == 1)) {
				return null;
			}
			baData = new byte[sString.Length / 2];
			for (int iCount = 0; iCount < sString.Length/2; iCount++) {
				string sTemp = sString.Substring(iCount * 2, 2);
				if (!Byte.TryParse(sTemp, System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out baData[iCount])) {
					return null;
				}
			}
			return baData;
		}
	}
}
