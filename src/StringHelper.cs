/*
 * Ordinal text extraction, separator splitting and RSA decryption of Base64 text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringHelper
    {
        public static string GetBetween(string text, string start, string end)
        {
            int from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            // Because the end marker is searched only after the start marker, "]x[b]" yields "b".
            from += start.Length;
            int to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from, to - from);
        }

        public static string[] Split(this string text, string separator)
        {
            // None keeps empty entries: "a,,b" split on "," gives three parts.
            return text.Split(new[] { separator }, StringSplitOptions.None);
        }

        public static string DecryptRSA(this string text, string key)
        {
            // Decrypts with the named container's key pair and PKCS#1 v1.5 padding, then reads the
            // bytes as UTF-8.
            using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key }))
            {
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
            }
        }
    }
}
