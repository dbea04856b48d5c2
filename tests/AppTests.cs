/*
 * Drives the whole app through Phone, reading its numbered screen lines, sending taps and typed
 * text, and checking what the screen shows. Convert is the shared round trip: it opens a function
 * from the main screen, types the source and any password, presses the button, reads the result
 * and goes back, so the main screen shows again after each call. The History tests depend on
 * stored entries lasting between runs, and they use fresh Guid texts so that their own entries can
 * be found exactly once.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using StringConverter.Host;
using TextCopy;
using Xunit;

// Xamarin.Forms keeps the app and its platform in static state, so one test runs at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StringConverter.Tests
{
    /// <summary>
    /// Each test starts the app on the stand-in phone and taps and types as a user would.
    /// </summary>
    public class AppTests
    {
        /// <summary>
        /// This is Color.Red as Describe writes it; the normal LightGray border shows as #FFD3D3D3.
        /// </summary>
        private const string Red = "(border #FFFF0000)";
        private readonly Phone phone = new Phone();

        /// <summary>
        /// A static constructor runs before the first instance, so the variable is set before any
        /// Phone starts the app and before the database is first opened.
        /// </summary>
        static AppTests()
        {
            // The tests keep their History apart from the user's, in a folder beside them that later runs find again.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", System.IO.Path.Combine(AppContext.BaseDirectory, "data"));
        }

        private string[] Lines => phone.Screen.Split('\n', StringSplitOptions.RemoveEmptyEntries);

        private void Tap(string item)
        {
            // The item number is the text before the first '.', and the first line that ends with
            // item is the one used.
            phone.Send(Lines.First(line => line.EndsWith(item)).Split('.')[0]);
        }

        /// <summary>
        /// Opens a function from the main screen, converts text with it and goes back; gives the
        /// output and the source text box's line.
        /// </summary>
        private (string Output, string Source) Convert(string function, string text, string password = null)
        {
            Tap("label " + function);
            // Item 3 is the source text box and, on a password page, item 4 is the password box.
            phone.Send("3 " + text);
            if (password != null)
            {
                phone.Send("4 " + password);
            }
            // The button is named after the page's direction, so whichever of the two is on screen
            // gets pressed.
            Tap("button " + (Lines.Any(line => line.EndsWith("button Encode")) ? "Encode" : "Decode"));
            // These are read before going back: the last line is the destination box and Lines[2]
            // is the source box with its border.
            string output = Lines.Last(), source = Lines[2];
            phone.Send("back");
            // The text after the first "] " is the box's contents, so an empty box gives an empty
            // string.
            return (output.Substring(output.IndexOf("] ") + 2), source);
        }

        [Fact]
        public void MainScreenListsFourSectionsAndThirtyFunctions()
        {
            var labels = Lines.Where(line => line.Contains(". label ")).ToList();
            // These are thirty function labels plus four section headings; tab items are described
            // as tabs, not labels.
            Assert.Equal(34, labels.Count);
            foreach (var section in new[] { "Encoders / Decoders", "Hash", "String functions", "Morse" })
            {
                Assert.Contains(labels, line => line.EndsWith("label " + section));
            }
        }

        [Fact]
        public void TappingAFunctionOpensItsPage()
        {
            Tap("label Base64 Encoder");
            Assert.Contains("text [Paste the text you wish to encode here:]", Lines[2]);
            Assert.EndsWith("button Encode", Lines[3]);
            Assert.Contains("text [Copy your encoded text here:]", Lines[5]);
            phone.Send("back");
            Tap("label AES Decoder");
            // On a password page the password box takes item 4, which moves the button to item 5.
            Assert.EndsWith("text [Enter password here:] ", Lines[3]);
            Assert.EndsWith("button Decode", Lines[4]);
        }

        [Fact]
        public void EncodersAndDecodersConvert()
        {
            // "héllo" is UTF-8 68 C3 A9 6C 6C 6F, the bytes that both the Base64 and hex cases
            // encode; the hex decoder also accepts mixed case.
            Assert.Equal("aMOpbGxv", Convert("Base64 Encoder", "héllo").Output);
            Assert.Equal("héllo", Convert("Base64 Decoder", "aMOpbGxv").Output);
            Assert.Equal("68c3a96c6c6f", Convert("Hex Encoder", "héllo").Output);
            Assert.Equal("héllo", Convert("Hex Decoder", "68C3A96c6c6f").Output);
            Assert.Equal("a%20b%26c%3D%C3%A9", Convert("URL Encoder", "a b&c=é").Output);
            Assert.Equal("a b&c=é", Convert("URL Decoder", "a%20b%26c%3D%C3%A9").Output);
            Assert.Equal("\\u0061\\u00e9", Convert("Unicode Encoder", "aé").Output);
            Assert.Equal("x aé", Convert("Unicode Decoder", "x \\u0061\\u00E9").Output);
            Assert.Equal("&lt;b&gt; &amp;", Convert("HTML Encoder", "<b> &").Output);
            Assert.Equal("<b> &", Convert("HTML Decoder", "&lt;b&gt; &amp;").Output);
        }

        [Fact]
        public void HashesGiveLowercaseHex()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Convert("MD5 Hash", "abc").Output);
            Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", Convert("SHA-1 Hash", "abc").Output);
            Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", Convert("SHA-256 Hash", "abc").Output);
            // Only the first 32 of the 128 hex digits are compared.
            Assert.StartsWith("ddaf35a193617abacc417349ae204131", Convert("SHA-512 Hash", "abc").Output);
        }

        [Fact]
        public void StringFunctionsAndBinaryConvert()
        {
            // The emoji is a surrogate pair and must stay whole when the text is reversed.
            Assert.Equal("olleh 😀a", Convert("Reverse String", "a😀 hello").Output);
            Assert.Equal("HELLO WORLD", Convert("Upper Case", "hello World").Output);
            Assert.Equal("hello world", Convert("Lower Case", "hello World").Output);
            Assert.Equal("Hello World", Convert("Title Case", "hello world").Output);
            Assert.Equal("01101000 11000011 10101001", Convert("Text to Binary", "hé").Output);
            Assert.Equal("hé", Convert("Binary to Text", "01101000 11000011 10101001").Output);
        }

        [Fact]
        public void MorseConverts()
        {
            Assert.Equal("... --- ... / .---- ..---", Convert("Morse Encoder", "sos 12").Output);
            Assert.Equal("SOS 12", Convert("Morse Decoder", "... --- ... / .---- ..---").Output);
        }

        [Fact]
        public void PasswordCiphersRoundTrip()
        {
            foreach (var cipher in new[] { "AES", "DES", "Custom Password" })
            {
                string encoded = Convert(cipher + " Encoder", "secret text", "pässword").Output;
                // The output is Base64, so it is decoded here to check that the bytes differ from
                // the plain text.
                Assert.NotEqual("secret text", System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(encoded)));
                Assert.Equal("secret text", Convert(cipher + " Decoder", encoded, "pässword").Output);
            }
            // Encoding gets only the public key's XML, while decoding gets the full private key.
            using (var rsa = RSA.Create(1024))
            {
                string encoded = Convert("RSA Encoder", "secret text", rsa.ToXmlString(false)).Output;
                Assert.Equal("secret text", Convert("RSA Decoder", encoded, rsa.ToXmlString(true)).Output);
            }
        }

        [Fact]
        public void UnreadableInputAndAWrongPasswordAreErrors()
        {
            Assert.Equal(("", "3. text [Paste the text you wish to decode here:] not base64! " + Red), Convert("Base64 Decoder", "not base64!"));
            // Each case fails in its own way: odd-length hex, non-hex digits, a Morse code not in
            // the table, and a binary group containing a 2.
            foreach (var (function, text) in new[] { ("Hex Decoder", "abc"), ("Hex Decoder", "zz"), ("Morse Decoder", "......."), ("Binary to Text", "0102") })
            {
                Assert.EndsWith(Red, Convert(function, text).Source);
            }
            string encoded = Convert("AES Encoder", "secret text", "right").Output;
            // A different password gives a different key and IV, so decryption throws and the
            // source box turns red.
            Assert.EndsWith(Red, Convert("AES Decoder", encoded, "wrong").Source);
            Assert.DoesNotContain(Red, Convert("AES Decoder", encoded, "right").Source);
        }

        [Fact]
        public void AnEmptyPasswordConvertsNothing()
        {
            // An empty password skips the conversion, so there is no output and the error flag is
            // never set.
            var (output, source) = Convert("AES Encoder", "secret text", "");
            Assert.Equal("", output);
            Assert.DoesNotContain(Red, source);
        }

        [Fact]
        public void PasteCopyAndCleanUseTheClipboard()
        {
            ClipboardService.SetText("from the clipboard");
            Tap("label Upper Case");
            // Item 1 pastes the clipboard text into the source box.
            phone.Send("1");
            Assert.EndsWith("] from the clipboard (border #FFD3D3D3)", Lines[2]);
            // Item 4 converts, and item 5 then copies the result to the clipboard.
            phone.Send("4");
            phone.Send("5");
            Assert.Equal("FROM THE CLIPBOARD", ClipboardService.GetText());
            // Item 2 clears the source, leaving empty text between "]" and the border.
            phone.Send("2");
            Assert.EndsWith("]  (border #FFD3D3D3)", Lines[2]);
        }

        /// <summary>
        /// Lists the History tab and gives the name shown above the entry whose source is text,
        /// after checking that it is listed once.
        /// </summary>
        private string HistoryName(string text)
        {
            Tap("tab History");
            var lines = Lines.ToList();
            Assert.Single(lines, line => line.EndsWith("label " + text));
            // The function name's label is listed just above the label of its entry's source.
            return lines[lines.FindIndex(line => line.EndsWith("label " + text)) - 1];
        }

        [Fact]
        public void AConversionIsListedAndReopensToBeUpdated()
        {
            // Fresh Guids keep these entries apart from those left by earlier runs.
            string first = Guid.NewGuid().ToString(), second = Guid.NewGuid().ToString();
            string hash = Convert("MD5 Hash", first).Output;
            Assert.EndsWith("label MD5 Hash", HistoryName(first));
            // Tapping the source label reopens the entry with both boxes filled.
            Tap("label " + first);
            Assert.EndsWith("] " + first + " (border #FFD3D3D3)", Lines[2]);
            Assert.EndsWith("] " + hash, Lines.Last());
            phone.Send("3 " + second);
            phone.Send("4");
            // Converting on the reopened page updates the same row, so the first text no longer
            // appears in the list.
            phone.Send("back");
            Assert.EndsWith("label MD5 Hash", HistoryName(second));
            Assert.DoesNotContain(Lines, line => line.EndsWith(first));
        }

        [Fact]
        public void APasswordEntryReopensWithItsPassword()
        {
            string text = Guid.NewGuid().ToString();
            Convert("DES Encoder", text, "pässword");
            Assert.EndsWith("label DES Encoder", HistoryName(text));
            Tap("label " + text);
            // Item 4 is the password box, filled from the stored entry.
            Assert.EndsWith("] pässword", Lines[3]);
        }
    }
}
