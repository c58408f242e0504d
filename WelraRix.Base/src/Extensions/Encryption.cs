/*
 * Turns strings into reversible encrypted text and back. _Encrypt runs TripleDES over the ASCII
 * bytes, using a key hashed from a fixed key string, then Base64-encodes the result and prefixes
 * "$". _Decrypt uses that "$" prefix to tell encrypted text from plain text and reverses the same
 * steps with the same key. _AESDecrypt is separate: it takes a Base64 key and Base64 ciphertext
 * supplied by the caller.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace WelraRix.Base.Extensions {
	// -------------------------------------------------------------------------------------
	public static class Encryption {
		/// <summary>
		/// _Encrypt and _Decrypt both derive their key from this string. Changing it makes values
		/// already encrypted by _Encrypt undecryptable.
		/// </summary>
		static string keyString = "ENCRYPTION_KEY_PLACEHOLDER";

		// -------------------------------------------------------------------------------------
		public static string _Encrypt(this string pString) {
			if (string.IsNullOrEmpty(pString))
				return "";
			// A leading "$" marks text as already encrypted, so encrypting twice returns the same
			// value. Plain text that happens to start with "$" is also returned unchanged.
			if (pString.StartsWith("$"))
				return pString;
			
			var des = new TripleDESCryptoServiceProvider();
			var hashmd5 = new MD5CryptoServiceProvider();

			// MD5 gives 16 bytes, which TripleDES accepts as a two-part key.
			des.Key = hashmd5.ComputeHash(Encoding.ASCII.GetBytes(keyString));
			des.Mode = CipherMode.ECB;

			// Encoding.ASCII turns each non-ASCII character into '?', so such characters come back
			// as '?' after a round trip.
			var b = Encoding.ASCII.GetBytes(pString);
			var hashed = Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(b, 0, b.Length));
			return "$" + hashed;
		}
		// -------------------------------------------------------------------------------------
		public static string _Decrypt(this string pString) {
			if (string.IsNullOrEmpty(pString))
				return "";
			
			string results;
			// Text without the "$" marker counts as plain text and is returned as it is.
			if (pString.StartsWith("$")) {
				var des = new TripleDESCryptoServiceProvider();
				var hashmd5 = new MD5CryptoServiceProvider();

				try {
					des.Key = hashmd5.ComputeHash(Encoding.ASCII.GetBytes(keyString));
					des.Mode = CipherMode.ECB;

					// Substring(1) strips the "$" marker before Base64 decoding.
					var b = Convert.FromBase64String(pString.Substring(1));
					results = Encoding.ASCII.GetString(des.CreateDecryptor().TransformFinalBlock(b, 0, b.Length));
				} catch {
					// Any failure, such as malformed Base64 or a padding error from a different
					// key, yields this fixed marker text instead of an exception.
					results = "?????";
				}
			} else {
				return pString;
			}
			return results;
		}
		// -------------------------------------------------------------------------------------
		/// <summary>
		/// AES decrypt
		/// </summary>
		/// <param name="encryptedString">String encrypted in base64 format</param>
		/// <param name="password">Password to decrypt</param>
		/// <returns>Decrypted string</returns>
		public static string _AESDecrypt(this string encryptedString, string password) {
			string decryptedString = string.Empty;
			// The password must itself be Base64. It must decode to 16, 24 or 32 bytes, or
			// CreateDecryptor throws.
			byte[] key = Convert.FromBase64String(password);
			byte[] encryptedData = Convert.FromBase64String(encryptedString);
			Aes aesAlg = Aes.Create();
			aesAlg.Mode = CipherMode.ECB;
			// Disposing the CryptoStream flushes the last block and removes the padding. The
			// MemoryStream is therefore read only after the inner using block ends.
			using (MemoryStream msDecrypt = new MemoryStream()) {
				using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, aesAlg.CreateDecryptor(key, null), CryptoStreamMode.Write)) {
					csDecrypt.Write(encryptedData, 0, encryptedData.Length);
				}
				byte[] decrypted = msDecrypt.ToArray();
				decryptedString = Encoding.ASCII.GetString(decrypted);
			}

			return decryptedString;
		}
	}
	// -------------------------------------------------------------------------------------
}
