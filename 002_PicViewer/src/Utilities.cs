/*
 * Reads bit fields out of single bytes and uses them to turn a two-byte pixel into a Color: one
 * alpha bit plus three five-bit channels. It also writes integers as fixed-width binary text, most
 * significant bit first. GetColorFrom2Bytes gets every field through GetBits.
 */
namespace PicViewer
{
    using System.Linq;
    using System.Drawing;

    /// <summary>
    /// 工具類別
    /// </summary>
    static class Utilities
    {
        /* 方法 */

        /// <summary>
        /// 取 byte from 由第 offset 個 bit 開始算的 count bits 之值
        /// </summary>
        /// <param name="from">來源值，從其中取出bits</param>
        /// <param name="offset">開始取出第幾個bit，由最低位算起，例如取第0個，count = 1，則取出最右邊之bit</param>
        /// <param name="count">要取出的長度</param>
        /// <returns>取出的值</returns>
        internal static int GetBits(byte from, int offset, int count)
        {
            // Shifts the wanted bits down to position 0, then masks them with count ones. Example:
            // from = 180 (10110100), offset 2, count 5 gives 45 & 31 = 13 (01101).
            return (from >> offset) & ((1 << count) - 1);
        }

        /// <summary>
        /// 將兩個Byte轉換成ARGB1555 Color
        /// </summary>
        /// <param name="One">第一參數</param>
        /// <param name="Two">第二參數</param>
        /// <returns>傳回轉換後之Color</returns>
        internal static Color GetColorFrom2Bytes(byte One, byte Two)
        {
            int B1, B2, B3, B4, B5, B6, R, G, B;

            // One is the high byte: bit 7 is alpha and bits 6..2 are red. Shifting a five-bit
            // channel left by 3 scales 0..31 to 0..248.
            B1 = Utilities.GetBits(One, 2, 5) << 3;
            // Green spans both bytes: the two low bits of One become its top bits and the three
            // high bits of Two become its low bits, summed in B4.
            B2 = Utilities.GetBits(One, 0, 2) << 6;
            B3 = Utilities.GetBits(Two, 5, 3) << 3;
            B4 = B2 + B3;
            B5 = Utilities.GetBits(Two, 0, 5) << 3;

            // The alpha bit becomes 0 or 255 and goes into FromArgb's alpha argument, while G, B
            // and B6 carry red, green and blue. Example: One = 0xFC, Two = 0x00 gives opaque (248,
            // 0, 0).
            R = Utilities.GetBits(One, 7, 1) * 255;
            G = B1;
            B = B4;
            B6 = B5;

            return Color.FromArgb(R, G, B, B6);
        }

        /// <summary>
        /// 顯示Int總共32 bits，例如1會顯示為00000000000000000000000000000001
        /// </summary>
        /// <param name="n">要輸出的Int</param>
        /// <returns>傳回輸出之String</returns>
        internal static string GetIntBinaryString(int n)
        {
            char[] b = new char[32];
            int pos = 31;
            int i = 0;

            while (i < 32)
            {
                // Bit i lands at index 31 - i, so the string starts with the most significant bit;
                // for n = -1 every character is '1', because 1 << 31 tests the sign bit.
                if ((n & (1 << i)) != 0)
                {
                    b[pos] = '1';
                }
                else
                {
                    b[pos] = '0';
                }
                pos--;
                i++;
            }
            return new string(b);
        }

        /// <summary>
        /// 顯示Int總共16 bits，例如1會顯示為0000000000000001
        /// </summary>
        /// <param name="n">要輸出的Int</param>
        /// <returns>傳回輸出之String</returns>
        internal static string GetInt16BinaryString(short n)
        {
            char[] b = new char[16];
            int pos = 15;
            int i = 0;

            while (i < 16)
            {
                // The short is sign-extended to int, but only bits 0..15 are tested, so -1 prints
                // sixteen ones.
                if ((n & (1 << i)) != 0)
                {
                    b[pos] = '1';
                }
                else
                {
                    b[pos] = '0';
                }
                pos--;
                i++;
            }
            return new string(b);
        }
    }
}
