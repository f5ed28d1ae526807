/*
 * Converts Chinese text to pinyin syllables, and syllables back to characters, using two lookup
 * tables. PyHash.hashes buckets characters by their value modulo the entry count of PyCode.codes.
 * Each PyCode.codes entry holds a syllable in its first six characters and, from index 7 on, the
 * characters read with it. The overloads taking an Encoding convert input to UTF-8, call the plain
 * method, then convert the result back.
 */
using System;
using System.Text;

namespace NPinyin
{
    public static class Pinyin
    {
        /// <summary>
        /// Takes the first letter of each character's pinyin and uppercases the result. Characters
        /// with no table entry contribute their own first character, so "a张" keeps the "A".
        /// </summary>
        public static string GetInitials(string text)
        {
            text = text.Trim();
            var builder = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                var pinyin = GetPinyin(text[i]);
                if (pinyin != string.Empty)
                    builder.Append(pinyin[0]);
            }

            return builder.ToString().ToUpper();
        }

        public static string GetInitials(string text, Encoding encoding)
        {
            string value = ConvertEncoding(text, encoding, Encoding.UTF8);
            return ConvertEncoding(GetInitials(value), Encoding.UTF8, encoding);
        }

        public static string GetPinyin(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                // Null or empty input returns two spaces, not an empty string.
                return "  ";
            }

            var builder = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                var pinyin = GetPinyin(text[i]);
                if (pinyin != string.Empty)
                    builder.Append(pinyin);

                // A space follows every character and only the ends are trimmed, so two characters
                // give "syllable syllable".
                builder.Append(" ");
            }

            return builder.ToString().Trim();
        }

        public static string GetPinyin(string text, Encoding encoding)
        {
            string value = ConvertEncoding(text.Trim(), encoding, Encoding.UTF8);
            return ConvertEncoding(GetPinyin(value), Encoding.UTF8, encoding);
        }

        public static string GetChineseText(string pinyin)
        {
            string pinyinLower = pinyin.Trim().ToLower();
            for(int i = 0; i < PyCode.codes.Length;i++)
            {
                string code = PyCode.codes[i];

                // Matches the syllable followed by a space or colon, so "zhang" does not match an
                // entry for "zhuang". It returns every character listed after index 7 in the first
                // matching entry, or empty if there is none.
                if (code.StartsWith(pinyinLower + " ") || code.StartsWith(pinyinLower + ":"))
                    return code.Substring(7);
            }

            return string.Empty;
        }

        public static string GetChineseText(string pinyin, Encoding encoding)
        {
            string value = ConvertEncoding(pinyin, encoding, Encoding.UTF8);
            return ConvertEncoding(GetChineseText(value), Encoding.UTF8, encoding);
        }

        public static string GetPinyin(char ch)
        {
            short index = GetHashIndex(ch);
            // Only the bucket for this character is scanned. Each listed position is checked for
            // the character at or after index 7, so the syllable text itself never matches.
            for (int i = 0; i < PyHash.hashes[index].Length; i++)
            {
                short codePos = PyHash.hashes[index][i];

                int pos = PyCode.codes[codePos].IndexOf(ch, 7);
                if (pos != -1)
                    return PyCode.codes[codePos].Substring(0, 6).Trim();
            }

            // Unknown characters come back unchanged as a one-character string.
            return ch.ToString();
        }

        public static string GetPinyin(char ch, Encoding encoding)
        {
            // Only the first character after conversion is used.
            ch = ConvertEncoding(ch.ToString(), encoding, Encoding.UTF8)[0];
            return ConvertEncoding(GetPinyin(ch), Encoding.UTF8, encoding);
        }

        public static string ConvertEncoding(string text, Encoding srcEncoding, Encoding dstEncoding)
        {
            byte[] srcBytes = srcEncoding.GetBytes(text);
            byte[] dstBytes = Encoding.Convert(srcEncoding, dstEncoding, srcBytes);

            return dstEncoding.GetString(dstBytes, 0, dstBytes.Length);
        }

        private static short GetHashIndex(char ch)
        {
            // The character's numeric value modulo the number of code entries selects the bucket
            // in PyHash.hashes.
            return (short)(ch % PyCode.codes.Length);
        }
    }
}
