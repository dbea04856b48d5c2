/*
 * Stores one string conversion as a SQLite row: the source text, the result, an optional password
 * and an integer code for the operation used. MethodName turns that code into a localized display
 * label through Resource.
 */
using SQLite;
using StringConverter.Resources;
using System;

namespace StringConverter.Models
{
    public class History
    {
        /// <summary>
        /// Each new instance gets a fresh Guid, so a row needs no key assigned before it is
        /// inserted.
        /// </summary>
        [PrimaryKey]
        public Guid Id { get; set; } = Guid.NewGuid();
        public string SrcText { get; set; }
        public string DesText { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// The operation code read by MethodName. Codes 1–26 and 28–31 have labels. Their order
        /// follows the switch below, not the alphabetical order of the labels.
        /// </summary>
        public int Method { get; set; }

        /// <summary>
        /// Computed again on every read, so the label follows whatever Resource.Culture is set at
        /// that moment.
        /// </summary>
        public string MethodName
        {
            get 
            {
                // Codes without a case, such as 0 or 27, fall through the switch and return this
                // empty string rather than throwing.
                string result = string.Empty;
                // For example, Method 17 returns Resource.MD5Hash and Method 10 returns
                // Resource.AESEncoder.
                switch (Method) 
                {
                    case 1: result = Resource.Base64Decoder; break;
                    case 2: result = Resource.Base64Encoder; break;
                    case 3: result = Resource.HexDecoder; break;
                    case 4: result = Resource.HexEncoder; break;
                    case 5: result = Resource.UrlDecoder; break;
                    case 6: result = Resource.UrlEncoder; break;
                    case 7: result = Resource.UnicodeEncoder; break;
                    case 8: result = Resource.UnicodeDecoder; break;
                    case 15: result = Resource.HtmlDecoder; break;
                    case 16: result = Resource.HtmlEncoder; break;
                    case 17: result = Resource.MD5Hash; break;
                    case 18: result = Resource.SHA1Hash; break;
                    case 19: result = Resource.SHA256Hash; break;
                    case 20: result = Resource.SHA512Hash; break;
                    case 21: result = Resource.ReverseString; break;
                    case 22: result = Resource.UpperCaseString; break;
                    case 23: result = Resource.LowerCaseString; break;
                    case 24: result = Resource.TitleCaseString; break;
                    case 9: result = Resource.AESDecoder; break;
                    case 10: result = Resource.AESEncoder; break;
                    case 11: result = Resource.DESDecoder; break;
                    case 12: result = Resource.DESEncoder; break;
                    case 13: result = Resource.RsaDecoded; break;
                    case 14: result = Resource.RsaEncoded; break;
                    case 25: result = Resource.DecoderCustomPassword; break;
                    case 26: result = Resource.EncoderCustomPassword; break;
                    case 28: result = Resource.MorseDecoder; break;
                    case 29: result = Resource.MorseEncoder; break;
                    case 30: result = Resource.TextToBinary; break;
                    case 31: result = Resource.BinaryToText; break;
                }
                return result;
            }
        }
    }
}
