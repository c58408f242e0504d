/*
 * Helpers for NameValueCollection. They write pairs to text, parse text back into pairs, add
 * entries only when a value is present, and read an int. Encrypt runs TripleDES over the
 * collection's ToString text and returns URL-safe token text. Both Decrypt overloads pass their
 * text to HttpUtility.ParseQueryString.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Security.Cryptography;
using System.Collections.Specialized;

namespace WelraRix.Base.Extensions {
	// --------------------------------------------------------------------------------------
	public static class NameValueCollectionEx {
		// --------------------------------------------------------------------------------------
		public static string _ToString(this NameValueCollection col) {
			// Default separators are "=" and CRLF, so a=1 and b=2 give "a=1\r\nb=2".
			return _ToString(col, "=", "\r\n");
		}
		// --------------------------------------------------------------------------------------
		public static void _AddIfHasValue(this NameValueCollection col, string name, string value) {
			// Assigning through the indexer replaces any values already stored under the name
			// instead of adding another.
			if (!string.IsNullOrEmpty(value))
				col[name] = value;
		}
		// --------------------------------------------------------------------------------------
		public static void _AddIfHasValue(this NameValueCollection col, string name, int? value) {
			if (value.HasValue)
				col[name] = value.ToString();
		}
		// --------------------------------------------------------------------------------------
		public static void _AddIfHasValue(this NameValueCollection col, string name, DateTime? value) {
			// The "o" format writes the date and time to 100 ns and keeps the Kind or offset, so
			// the text can be parsed back without loss.
			if (value.HasValue)
				col[name] = value.Value.ToString("o");
		}
		// --------------------------------------------------------------------------------------
		public static void _AddIfHasValue(this NameValueCollection col, string name, bool? value, string trueValue = null, string falseValue = null) {
			if (value.HasValue) {
				// Custom text applies only to the matching state. Otherwise bool.ToString writes
				// "True" or "False", so a trueValue of "1" with no falseValue stores "1" or
				// "False".
				if (trueValue != null && value == true) {
					col[name] = trueValue;
				} else if (falseValue != null && value == false) {
					col[name] = falseValue;
				} else {
					col[name] = value.ToString();
				}
			}
		}
		// --------------------------------------------------------------------------------------
		public static string _ToString(this NameValueCollection col, string nameAndValueSeparator, string pairSeparator) {
			// Casting the collection yields its keys. col[name] returns all values under that key
			// joined with commas.
			var ary = from name in Enumerable.Cast<string>(col)
					  select name + nameAndValueSeparator + col[name];
			return string.Join(pairSeparator, ary.ToArray());
		}
		// --------------------------------------------------------------------------------------
		public static void _ParseAdd(this NameValueCollection col, string values, string nameAndValueSeparator, string pairSeparator, bool trim) {
			// Empty segments are dropped. Each segment is split on every separator but only the
			// first two parts are used, so "a=b=c" gives name "a" and value "b". A segment with no
			// separator gets an empty value. Add appends, so repeated names collect several
			// values.
			string[] namedValuePairs = values.Split(new string[] { pairSeparator }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string namedValuePair in namedValuePairs) {
				var pair = namedValuePair.Split(new string[] { nameAndValueSeparator }, StringSplitOptions.None);
				var name = pair[0];
				var value = (pair.Length > 1) ? pair[1] : "";
				if (trim) {
					col.Add(name.Trim(), value.Trim());
				} else {
					col.Add(name, value);
				}
			}
		}
		// --------------------------------------------------------------------------------------
		public static NameValueCollection Decrypt(this NameValueCollection col, string key) {
			// A missing key gives null. Otherwise the stored text is parsed as a URL query string.
			var s = col[key];
			if (s == null)
				return null;
			return HttpUtility.ParseQueryString(s);
		}
		// --------------------------------------------------------------------------------------
		public static NameValueCollection Decrypt(string data) {
			if (data == null)
				return null;
			return HttpUtility.ParseQueryString(data);
		}
		// --------------------------------------------------------------------------------------
		public static string Encrypt(this NameValueCollection col) {
			// The text that gets encrypted is whatever col.ToString() returns for the collection's
			// runtime type.
			return EncryptString(col.ToString());
		}
		// --------------------------------------------------------------------------------------
		static string EncryptString(string str) {
			var des = new TripleDESCryptoServiceProvider();
			var hashmd5 = new MD5CryptoServiceProvider();

			// The key is derived as in Encryption: an MD5 hash of a fixed string, which gives a
			// 16-byte TripleDES key.
			des.Key = hashmd5.ComputeHash(Encoding.ASCII.GetBytes("QUERY_KEY_PLACEHOLDER"));
			des.Mode = CipherMode.ECB;

			var b = Encoding.ASCII.GetBytes(str);
			// UrlTokenEncode writes Base64 with URL-safe characters and a trailing digit for the
			// padding count, so the result can sit in a query string.
			var hashed = HttpServerUtility.UrlTokenEncode(des.CreateEncryptor().TransformFinalBlock(b, 0, b.Length));
			return hashed;
		}
		// --------------------------------------------------------------------------------------
		static string DecryptString(string str) {
			var des = new TripleDESCryptoServiceProvider();
			var hashmd5 = new MD5CryptoServiceProvider();

			des.Key = hashmd5.ComputeHash(Encoding.ASCII.GetBytes("QUERY_KEY_PLACEHOLDER"));
			des.Mode = CipherMode.ECB;

			// Reverses EncryptString with the same derived key: UrlTokenDecode first, then
			// TripleDES decryption and ASCII decoding.
			var b = HttpServerUtility.UrlTokenDecode(str);
			var origText = des.CreateDecryptor().TransformFinalBlock(b, 0, b.Length);
			return Encoding.ASCII.GetString(origText);
		}
		// --------------------------------------------------------------------------------------
		public static int? ValueInt(this NameValueCollection col, string key) {
			var v = col[key];
			if (v == null)
				return null;
			// A missing key gives null. Otherwise the text is converted by StringEx._Int.
			return v._Int();
		}
	}
	// --------------------------------------------------------------------------------------
}
