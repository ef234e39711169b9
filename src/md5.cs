/*
 * Computes the MD5 digest of a string and returns it as lowercase hex text.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

internal class md5
{
	public md5()
	{ }
	
	#region string MD5(string password) MD5加密

	public static string MD5(string password)
	{
		byte[] textBytes = System.Text.Encoding.Default.GetBytes(password);
	 
		try
		{
			MD5CryptoServiceProvider cryptHandler;
			cryptHandler = new MD5CryptoServiceProvider();
			byte[] hash = cryptHandler.ComputeHash(textBytes);
			string ret = "";
			foreach (byte a in hash)
			{
				// Bytes below 16 get a leading zero so each byte yields two hex digits, making the
				// 16-byte hash a 32-character string.
				if (a < 16)
					ret += "0" + a.ToString("x");
				else
					ret += a.ToString("x");
			}
			return ret;
		}
		catch
		{
			throw;
		}
	}
	#endregion
}
