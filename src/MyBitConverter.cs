/*
 * Converts between byte arrays and hexadecimal text at two characters per byte, which lets
 * compressed save data travel as a string.
 */
using System;
using System.Text;

internal static class MyBitConverter
{
    public static byte[] HexStringToBytes(string hexString)
    {
        if (hexString == null)
            throw new ArgumentNullException("hexString");
        if ((hexString.Length % 2) != 0)
            throw new ArgumentOutOfRangeException("hexString", hexString, "hexString must contain an even number of characters.");

        byte[] result = new byte[hexString.Length / 2];

        for (int i = 0; i < hexString.Length; i += 2)
            result[i / 2] = byte.Parse(hexString.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);

        return result;
    }

	public static string ByteArrayToHexString(byte[] _byteArray) {
		StringBuilder builder = new StringBuilder();
		for(int i=0; i<_byteArray.Length; i++) {
			// X2 pads to two uppercase digits, so byte 10 becomes "0A".
			builder.Append(_byteArray[i].ToString("X2"));
		}
		return builder.ToString();
    }
}
