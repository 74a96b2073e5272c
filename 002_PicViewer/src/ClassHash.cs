namespace PicViewer
{
    /// <summary>
    /// Class contains functions for hashing
    /// </summary>
    class ClassHash
    {
        #region Structs & Enums
        /// <summary>
        /// Enumeration:
        /// HTP_MD5 - Gets the MD5 hash
        /// HTP_SHA1 - Gets the SHA1 hash
        /// HTP_SHA2_256 - Gets the SHA2_256 hash
        /// HTP_SHA2_384 - Gets the SHA2_384 hash
        /// HTP_SHA2_512 - Gets the SHA2_512 hash
        /// </summary>
        public enum HASH_TYPE
        {
            HTP_MD5,
            HTP_SHA1,
            HTP_SHA2_256,
            HTP_SHA2_384,
            HTP_SHA2_512,
        }
        #endregion

        #region Main methods
        /// <summary>
        /// Gets a hash from a string as HexaDecimal string
        /// </summary>
        /// <param name="sString">Input string</param>
        /// <param name="tType">The hash type</param>
        /// <returns>Hash as HexaDecimal string</returns>
        public string GetHashStringFromString(string sString, HASH_TYPE tType)
            {
            return GetBytesAsHexString(GetHashFromString(tType, sString));
            }

        /// <summary>
        /// Gets a hash from a file as HexaDecimal string
        /// </summary>
        /// <param name="sFileName">File name of the input file data</param>
        /// <param name="tType">The hash type</param>
        /// <returns>Hash as HexaDecimal string</returns>
        public string GetHashStringFromFile(string sFileName, HASH_TYPE tType)
            {
            return GetBytesAsHexString(GetHashFromFile(tType, sFileName));
            }

        /// <summary>
        /// Gets the hash as a byte array from a string
        /// </summary>
        /// <param name="tType">Type of the hash</param>
        /// <param name="sString">Source string</param>
        /// <returns>Hash as byte array</returns>
        private byte[] GetHashFromString(HASH_TYPE tType, string sString)
            {
            byte[] baBytes = null;
            byte[] baHash = null;
            try
                {
                if (tType == HASH_TYPE.HTP_MD5)
                    {
                    System.Security.Cryptography.MD5 tMD5 = System.Security.Cryptography.MD5.Create();
                    baBytes = GetStringBytes(sString);
                    baHash = tMD5.ComputeHash(baBytes);
                    }
                else if (tType == HASH_TYPE.HTP_SHA1)
                    {
                    System.Security.Cryptography.SHA1 tSHA1 = System.Security.Cryptography.SHA1.Create();
                    baBytes = GetStringBytes(sString);
                    baHash = tSHA1.ComputeHash(baBytes);
                    }
                else if (tType == HASH_TYPE.HTP_SHA2_256)
                    {
                    System.Security.Cryptography.SHA256 tSHA256 = System.Security.Cryptography.SHA256.Create();
                    baBytes = GetStringBytes(sString);
                    baHash = tSHA256.ComputeHash(baBytes);
                    }
                else if (tType == HASH_TYPE.HTP_SHA2_384)
                    {
                    System.Security.Cryptography.SHA384 tSHA384 = System.Security.Cryptography.SHA384.Create();
                    baBytes = GetStringBytes(sString);
                    baHash = tSHA384.ComputeHash(baBytes);
                    }
                else if (tType == HASH_TYPE.HTP_SHA2_512)
                    {
                    System.Security.Cryptography.SHA512 tSHA512 = System.Security.Cryptography.SHA512.Create();
                    baBytes = GetStringBytes(sString);
                    baHash = tSHA512.ComputeHash(baBytes);
                    }
                }
            catch (System.Exception) { }
            return baHash;
            }

        /// <summary>
        /// Gets the hash as a byte array from a file
        /// </summary>
        /// <param name="tType">Type of the hash</param>
        /// <param name="sFileName">File name of the source file data</param>
        /// <returns>Hash as byte array</returns>
        private byte[] GetHashFromFile(HASH_TYPE tType, string sFileName)
            {
            System.IO.FileStream tFileStream = null;
            byte[] baHash = null;
            try
                {
                if (tType == HASH_TYPE.HTP_MD5)
                    {
                    System.Security.Cryptography.MD5 tMD5 = System.Security.Cryptography.MD5.Create();
                    tFileStream = GetStream(sFileName);
                    baHash = tMD5.ComputeHash(tFileStream);
                    }
                else if (tType == HASH_TYPE.HTP_SHA1)
                    {
                    System.Security.Cryptography.SHA1 tSHA1 = System.Security.Cryptography.SHA1.Create();
                    tFileStream = GetStream(sFileName);
                    baHash = tSHA1.ComputeHash(tFileStream);
                    }
                else if (tType == HASH_TYPE.HTP_SHA2_256)
                    {
                    System.Security.Cryptography.SHA256 tSHA256 = System.Security.Cryptography.SHA256.Create();
                    tFileStream = GetStream(sFileName);
                    baHash = tSHA256.ComputeHash(tFileStream);
                    }
                else if (tType == HASH_TYPE.HTP_SHA2_384)
                    {
                    System.Security.Cryptography.SHA384 tSHA384 = System.Security.Cryptography.SHA384.Create();
                    tFileStream = GetStream(sFileName);
                    baHash = tSHA384.ComputeHash(tFileStream);
                    }
                else if (tType == HASH_TYPE.HTP_SHA2_512)
                    {
                    System.Security.Cryptography.SHA512 tSHA512 = System.Security.Cryptography.SHA512.Create();
                    tFileStream = GetStream(sFileName);
                    baHash = tSHA512.ComputeHash(tFileStream);
                    }

                }
            catch (System.Exception) { }
            finally
                {
                if (tFileStream != null)
                    tFileStream.Close();
                }
            return baHash;
            }

        /// <summary>
        /// Converts a string into a byte array (UTF-8)
        /// </summary>
        /// <param name="sString">The input string</param>
        /// <returns>The output byte array</returns>
        private byte[] GetStringBytes(string sString)
            {
            try
                {
                return System.Text.Encoding.UTF8.GetBytes(sString);
                }
            catch (System.Exception)
                {
                return new byte[] { };
                }
            }

        /// <summary>
        /// Converts a byte array into a HexaDecimal string representation
        /// </summary>
        /// <param name="baInput">Input byte array</param>
        /// <returns>Hexa string</returns>
        private string GetBytesAsHexString(byte[] baInput)
            {
            System.Text.StringBuilder tSB = new System.Text.StringBuilder();

            if (baInput == null)
                return "";

            for (int i = 0; i < baInput.Length; i++)
                tSB.Append(baInput[i].ToString("x2"));

            return tSB.ToString();
            }

        /// <summary>
        /// Gets the stream from a file
        /// </summary>
        /// <param name="sFileName">File name of the file</param>
        /// <returns>The stream/returns null if anything was wrong</returns>
        private System.IO.FileStream GetStream(string sFileName)
            {
            try
                {
                return System.IO.File.OpenRead(sFileName);
                }
            catch (System.Exception)
                {
                return null;
                }
            }
        #endregion
        }
    }
