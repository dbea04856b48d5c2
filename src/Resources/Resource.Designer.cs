namespace StringConverter.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("StringConverter.Resources.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AESDecoder {
            get {
                return ResourceManager.GetString("AESDecoder", resourceCulture);
            }
        }
        
        internal static string AESEncoder {
            get {
                return ResourceManager.GetString("AESEncoder", resourceCulture);
            }
        }

        internal static string Base64Decoder {
            get {
                return ResourceManager.GetString("Base64Decoder", resourceCulture);
            }
        }
        
        internal static string Base64Encoder {
            get {
                return ResourceManager.GetString("Base64Encoder", resourceCulture);
            }
        }

        internal static string BinaryToText {
            get {
                return ResourceManager.GetString("BinaryToText", resourceCulture);
            }
        }
        
        internal static string DecoderCustomPassword {
            get {
                return ResourceManager.GetString("DecoderCustomPassword", resourceCulture);
            }
        }

        internal static string DESDecoder {
            get {
                return ResourceManager.GetString("DESDecoder", resourceCulture);
            }
        }
        
        internal static string DESEncoder {
            get {
                return ResourceManager.GetString("DESEncoder", resourceCulture);
            }
        }

        internal static string EncoderCustomPassword {
            get {
                return ResourceManager.GetString("EncoderCustomPassword", resourceCulture);
            }
        }
        
        internal static string EncodersDecoders {
            get {
                return ResourceManager.GetString("EncodersDecoders", resourceCulture);
            }
        }

        internal static string HASHMESSAGE {
            get {
                return ResourceManager.GetString("HASHMESSAGE", resourceCulture);
            }
        }
        
        internal static string HexDecoder {
            get {
                return ResourceManager.GetString("HexDecoder", resourceCulture);
            }
        }

        internal static string HexEncoder {
            get {
                return ResourceManager.GetString("HexEncoder", resourceCulture);
            }
        }
        
        internal static string HtmlDecoder {
            get {
                return ResourceManager.GetString("HtmlDecoder", resourceCulture);
            }
        }

        internal static string HtmlEncoder {
            get {
                return ResourceManager.GetString("HtmlEncoder", resourceCulture);
            }
        }
        
        internal static string LowerCaseString {
            get {
                return ResourceManager.GetString("LowerCaseString", resourceCulture);
            }
        }

        internal static string MD5Hash {
            get {
                return ResourceManager.GetString("MD5Hash", resourceCulture);
            }
        }
        
        internal static string Morse {
            get {
                return ResourceManager.GetString("Morse", resourceCulture);
            }
        }

        internal static string MorseDecoder {
            get {
                return ResourceManager.GetString("MorseDecoder", resourceCulture);
            }
        }
        
        internal static string MorseEncoder {
            get {
                return ResourceManager.GetString("MorseEncoder", resourceCulture);
            }
        }

        internal static string ReverseString {
            get {
                return ResourceManager.GetString("ReverseString", resourceCulture);
            }
        }

        internal static string RsaDecoded {
            get {
                return ResourceManager.GetString("RsaDecoded", resourceCulture);
            }
        }
        
        internal static string RsaEncoded {
            get {
                return ResourceManager.GetString("RsaEncoded", resourceCulture);
            }
        }

        internal static string SHA1Hash {
            get {
                return ResourceManager.GetString("SHA1Hash", resourceCulture);
            }
        }

        internal static string SHA256Hash {
            get {
                return ResourceManager.GetString("SHA256Hash", resourceCulture);
            }
        }

        internal static string SHA512Hash {
            get {
                return ResourceManager.GetString("SHA512Hash", resourceCulture);
            }
        }
        
        internal static string STRINGFUNCTIONS {
            get {
                return ResourceManager.GetString("STRINGFUNCTIONS", resourceCulture);
            }
        }

        internal static string TextStyle {
            get {
                return ResourceManager.GetString("TextStyle", resourceCulture);
            }
        }
        
        internal static string TextToAscii {
            get {
                return ResourceManager.GetString("TextToAscii", resourceCulture);
            }
        }

        internal static string TextToBinary {
            get {
                return ResourceManager.GetString("TextToBinary", resourceCulture);
            }
        }

        internal static string TitleCaseString {
            get {
                return ResourceManager.GetString("TitleCaseString", resourceCulture);
            }
        }

        internal static string UnicodeDecoder {
            get {
                return ResourceManager.GetString("UnicodeDecoder", resourceCulture);
            }
        }

        internal static string UnicodeEncoder {
            get {
                return ResourceManager.GetString("UnicodeEncoder", resourceCulture);
            }
        }

        internal static string UpperCaseString {
            get {
                return ResourceManager.GetString("UpperCaseString", resourceCulture);
            }
        }

        internal static string UrlDecoder {
            get {
                return ResourceManager.GetString("UrlDecoder", resourceCulture);
            }
        }
        
        internal static string UrlEncoder {
            get {
                return ResourceManager.GetString("UrlEncoder", resourceCulture);
            }
        }
    }
}
