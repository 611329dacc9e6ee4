using System;
using System.Security.Cryptography;
using System.Text;

namespace Quest.MaintenancePlan.Interfaces.Utils
{
	/// <summary>
	/// Encrypts passwords before they are written into command text, so none is stored in clear.
	/// </summary>
	public static class Crypt
	{
		private static readonly byte[] key =
		{
			0x9B, 0xAB, 0xD1, 0x64, 0x57, 0xAB, 0xDF, 0xEB, 0x47, 0x9D, 0x6F, 0x55, 0x4A, 0x62, 0x75, 0x46,
			0x8D, 0x1B, 0xCA, 0x01, 0x70, 0x01, 0x2E, 0x48, 0x88, 0x7C, 0xF8, 0x5F, 0x95, 0x01, 0xDB, 0x71
		};

		private static readonly byte[] iv =
		{
			0xD5, 0x1B, 0x40, 0x78, 0x32, 0x30, 0xC9, 0xEE, 0x0F, 0x34, 0xE9, 0x17, 0x55, 0xD7, 0x31, 0xD9
		};

		/// <summary>
		/// AES under a fixed key and IV, so the same text always gives the same Base64 output,
		/// which holds no double quote.
		/// </summary>
		public static string EncryptKey(string text)
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = key;
				return Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(text), iv));
			}
		}
	}
}
