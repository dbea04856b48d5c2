/*
 * Maps each numeric function code to one text conversion. Convert switches on the code and hands
 * the text to a helper, adding the password for codes 9 to 14, 25 and 26. The byte-level functions
 * go through Bytes: when encoding it turns the text into UTF-8 bytes and gives the result as
 * Base64, and when decoding it reads Base64 and decodes the result as strict UTF-8. The AES, DES,
 * RSA and XOR functions each supply their own transform to Bytes, the hashes and hex encoding
 * share ToHex, and the two Morse helpers share two parallel tables.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace StringConverter.Services
{
    /// <summary>
    /// The text functions, keyed by the function codes that MainPage and History.MethodName use.
    /// Text that a function can't convert throws, and the caller shows it as an error.
    /// </summary>
    public static class Conversions
    {
        /// <summary>
        /// Strict UTF-8: bytes that are not text fail a decode instead of becoming replacement characters.
        /// </summary>
        private static readonly Encoding Utf8 = new UTF8Encoding(false, true);

        /// <summary>
        /// Entry i is the code of character i of MorseLetters, so the 36 codes cover A to Z and
        /// then 0 to 9, and both tables must keep the same length and order.
        /// </summary>
        private static readonly string[] MorseCodes =
        {
            ".-", "-...", "-.-.", "-..", ".", "..-.", "--.", "....", "..", ".---", "-.-", ".-..", "--",
            "-.", "---", ".--.", "--.-", ".-.", "...", "-", "..-", "...-", ".--", "-..-", "-.--", "--..",
            "-----", ".----", "..---", "...--", "....-", ".....", "-....", "--...", "---..", "----."
        };
        private const string MorseLetters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

        /// <summary>
        /// A code with no case throws ArgumentOutOfRangeException, and only the cipher and XOR
        /// cases read the password.
        /// </summary>
        public static string Convert(int functionCode, string text, string password = null)
        {
            switch (functionCode)
            {
                case 1: return Bytes(false, text, data => data);
                case 2: return Bytes(true, text, data => data);
                case 3: return Utf8.GetString(FromHex(text));
                case 4: return ToHex(Utf8.GetBytes(text));
                case 5: return Uri.UnescapeDataString(text);
                case 6: return Uri.EscapeDataString(text);
                case 7: return string.Concat(text.Select(c => "\\u" + ((int)c).ToString("x4")));
                case 8: return Regex.Replace(text, @"\\u([0-9a-fA-F]{4})", m => ((char)System.Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
                case 9: return Aes(false, text, password);
                case 10: return Aes(true, text, password);
                case 11: return Des(false, text, password);
                case 12: return Des(true, text, password);
                case 13: return Rsa(false, text, password);
                case 14: return Rsa(true, text, password);
                case 15: return WebUtility.HtmlDecode(text);
                case 16: return WebUtility.HtmlEncode(text);
                case 17: return Hash(MD5.Create(), text);
                case 18: return Hash(SHA1.Create(), text);
                case 19: return Hash(SHA256.Create(), text);
                case 20: return Hash(SHA512.Create(), text);
                case 21: return Reverse(text);
                case 22: return text.ToUpper();
                case 23: return text.ToLower();
                case 24: return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text);
                case 25: return Bytes(false, text, data => Xor(data, password));
                case 26: return Bytes(true, text, data => Xor(data, password));
                case 28: return MorseToText(text);
                case 29: return TextToMorse(text);
                // Each UTF-8 byte becomes eight binary digits, separated by spaces: "hé" is the
                // bytes 68 C3 A9, giving 01101000 11000011 10101001.
                case 30: return string.Join(" ", Utf8.GetBytes(text).Select(b => System.Convert.ToString(b, 2).PadLeft(8, '0')));
                // The text is split into groups on any whitespace and each group is parsed as a
                // base-2 byte, so a group like "0102" throws, and bytes that are not UTF-8 fail
                // the strict decode.
                case 31: return Utf8.GetString(text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(g => System.Convert.ToByte(g, 2)).ToArray());
                default: throw new ArgumentOutOfRangeException(nameof(functionCode));
            }
        }

        /// <summary>
        /// Runs transform over the text's bytes: encoding gives the result as Base64, decoding reads
        /// Base64 and gives the result as text.
        /// </summary>
        private static string Bytes(bool encode, string text, Func<byte[], byte[]> transform)
        {
            // When decoding, text that is not Base64 throws FormatException before transform runs.
            return encode
                ? System.Convert.ToBase64String(transform(Utf8.GetBytes(text)))
                : Utf8.GetString(transform(System.Convert.FromBase64String(text)));
        }

        private static string ToHex(byte[] data)
        {
            return string.Concat(data.Select(b => b.ToString("x2")));
        }

        private static byte[] FromHex(string text)
        {
            // An odd length such as "abc" cannot be split into whole bytes.
            if (text.Length % 2 != 0)
            {
                throw new FormatException("Hex text needs two digits a byte.");
            }
            // Each pair is parsed on its own in either case, so "C3" and "c3" both give 195, and a
            // pair like "zz" throws FormatException.
            return Enumerable.Range(0, text.Length / 2)
                .Select(i => byte.Parse(text.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier))
                .ToArray();
        }

        private static string Hash(HashAlgorithm algorithm, string text)
        {
            using (algorithm)
            {
                return ToHex(algorithm.ComputeHash(Utf8.GetBytes(text)));
            }
        }

        /// <summary>
        /// Reverses by text element, so a character made of a surrogate pair or combining marks stays whole.
        /// </summary>
        private static string Reverse(string text)
        {
            // For example, "a😀 hello" splits into a, 😀, a space, h, e, l, l and o, and joins back
            // as "olleh 😀a".
            var elements = StringInfo.GetTextElementEnumerator(text);
            var result = new List<string>();
            while (elements.MoveNext())
            {
                result.Add(elements.GetTextElement());
            }
            result.Reverse();
            return string.Concat(result);
        }

        private static string TextToMorse(string text)
        {
            // The input is upper-cased first, then words are split on whitespace and joined by " /
            // " and letters by single spaces, so "sos 12" gives "... --- ... / .---- ..---"; a
            // character outside the table gives index -1 and throws.
            return string.Join(" / ", text.ToUpperInvariant().Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                .Select(word => string.Join(" ", word.Select(c => MorseCodes[MorseLetters.IndexOf(c)]))));
        }

        private static string MorseToText(string text)
        {
            // Words are split on '/' and codes on whitespace; an unknown code such as "......."
            // gives index -1 and throws, and decoded words come out upper case, joined by one
            // space.
            return string.Join(" ", text.Split('/')
                .Select(word => string.Concat(word.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                    .Select(code => MorseLetters[Array.IndexOf(MorseCodes, code)]))));
        }

        private static string Aes(bool encode, string text, string password)
        {
            // Key and IV both come from the same password bytes: SHA-256 gives a 32-byte key, so
            // AES-256, and MD5 gives the 16 bytes that one AES block needs.
            byte[] secret = Utf8.GetBytes(password);
            using (var sha256 = SHA256.Create())
            using (var md5 = MD5.Create())
            {
                return Cipher(System.Security.Cryptography.Aes.Create(), sha256.ComputeHash(secret), md5.ComputeHash(secret), encode, text);
            }
        }

        private static string Des(bool encode, string text, string password)
        {
            using (var md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Utf8.GetBytes(password));
                // DES takes an 8-byte key and an 8-byte IV, so the 16-byte MD5 digest is split in
                // half.
                return Cipher(DES.Create(), hash.Take(8).ToArray(), hash.Skip(8).ToArray(), encode, text);
            }
        }

        /// <summary>
        /// CBC with PKCS7 padding, the algorithm's defaults; a wrong key fails the padding check.
        /// </summary>
        private static string Cipher(SymmetricAlgorithm algorithm, byte[] key, byte[] iv, bool encode, string text)
        {
            using (algorithm)
            using (var transform = encode ? algorithm.CreateEncryptor(key, iv) : algorithm.CreateDecryptor(key, iv))
            {
                return Bytes(encode, text, data => transform.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// The password is the key as the XML that RSA.ToXmlString writes: encoding needs its public
        /// part, decoding its private key.
        /// </summary>
        private static string Rsa(bool encode, string text, string password)
        {
            using (var rsa = RSA.Create())
            {
                // This replaces the newly created key with the one in the XML, and malformed XML
                // throws, which the caller shows as an error.
                rsa.FromXmlString(password);
                return Bytes(encode, text, data => encode
                    ? rsa.Encrypt(data, RSAEncryptionPadding.OaepSHA1)
                    : rsa.Decrypt(data, RSAEncryptionPadding.OaepSHA1));
            }
        }

        private static byte[] Xor(byte[] data, string password)
        {
            byte[] key = Utf8.GetBytes(password);
            // The key bytes repeat cyclically, so with two key bytes, data byte 2 is xored with
            // key byte 0 again; xoring twice with the same key restores the data, so one helper
            // serves both directions.
            return data.Select((b, i) => (byte)(b ^ key[i % key.Length])).ToArray();
        }
    }
}
