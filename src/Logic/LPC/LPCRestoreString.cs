/*
 * Parses LPC text by recursive descent, with every helper moving one shared position passed by
 * ref. Read skips space, looks at the next characters and hands off to ReadString, to the array or
 * mapping loop, or to ReadNumber. Closes and Separator handle the closing brackets and the commas
 * or colons between elements. Any FormatException or OverflowException from the parse makes
 * RestoreFromString give up and return the raw text as a string value.
 */
using System;
using System.Globalization;
using System.Text;

namespace Logic.LPC
{
    /// <summary>
    /// Reads the LPC string form that LPCValue.ToString writes: ints, floats, quoted strings with
    /// \ escapes, arrays ({a,b,}) and mappings ([k:v,]). Text that is not one whole LPC value is
    /// taken as a plain string; null gives null.
    /// </summary>
    public static class LPCRestoreString
    {
        public static LPCValue RestoreFromString(string text)
        {
            if (text == null)
                return null;
            try
            {
                int pos = 0;
                LPCValue v = Read(text, ref pos);
                SkipSpace(text, ref pos);
                // Text after the value means only a prefix was parsed: "12abc" reads 12 and stops
                // at 'a', so the whole text is returned as a string instead.
                if (pos == text.Length)
                    return v;
            }
            catch (FormatException)
            {
            }
            catch (OverflowException)
            {
            }
            // Parse failures also end here: "hello" makes ReadNumber parse an empty string, which
            // throws FormatException, so the result is the string "hello".
            return LPCValueFactory.Create(text);
        }

        static LPCValue Read(string s, ref int pos)
        {
            SkipSpace(s, ref pos);
            if (pos >= s.Length)
                throw new FormatException("LPC value expected");
            if (s[pos] == '"')
                return LPCValueFactory.Create(ReadString(s, ref pos));
            if (Starts(s, pos, "({"))
            {
                pos += 2;
                LPCValue array = LPCValueFactory.CreateArray();
                // An empty array "({})" closes at once; a missing close runs into the end of the
                // text, where Read throws, so the loop cannot run past the input.
                while (!Closes(s, ref pos, "})"))
                {
                    array.AsArray.Add(Read(s, ref pos));
                    Separator(s, ref pos, ',', "})");
                }
                return array;
            }
            if (Starts(s, pos, "(["))
            {
                pos += 2;
                LPCValue mapping = LPCValueFactory.CreateMapping();
                while (!Closes(s, ref pos, "])"))
                {
                    // Keys are strings; any other key is kept under its LPC text.
                    string key = pos < s.Length && s[pos] == '"' ? ReadString(s, ref pos) : Read(s, ref pos).ToString();
                    // No closing token is passed, so the colon after a key is required.
                    Separator(s, ref pos, ':', null);
                    // A number key such as 5 is stored as "5"; a repeated key overwrites the
                    // earlier value but keeps its first position.
                    mapping.AsMapping[key] = Read(s, ref pos);
                    Separator(s, ref pos, ',', "])");
                }
                return mapping;
            }
            return ReadNumber(s, ref pos);
        }

        static LPCValue ReadNumber(string s, ref int pos)
        {
            int start = pos;
            if (pos < s.Length && (s[pos] == '-' || s[pos] == '+'))
                pos++;
            bool isFloat = false;
            // Signs are taken only right after e or E, so "1e-3" is one token, while "1-3" stops
            // after 1.
            while (pos < s.Length && (char.IsDigit(s[pos]) || s[pos] == '.' || s[pos] == 'e' || s[pos] == 'E'
                || ((s[pos] == '-' || s[pos] == '+') && (s[pos - 1] == 'e' || s[pos - 1] == 'E'))))
            {
                if (!char.IsDigit(s[pos]))
                    isFloat = true;
                pos++;
            }
            string number = s.Substring(start, pos - start);
            // Any '.', 'e' or 'E' makes the number a float, so "3.0" comes back as a float and "3"
            // as an int; a value beyond 32 bits throws OverflowException.
            if (!isFloat)
                return LPCValueFactory.Create(int.Parse(number, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture));
            // The invariant culture keeps '.' as the decimal point whatever the device's locale.
            return LPCValueFactory.Create(float.Parse(number, NumberStyles.Float, CultureInfo.InvariantCulture));
        }

        static string ReadString(string s, ref int pos)
        {
            StringBuilder sb = new StringBuilder();
            // Steps past the opening quote, which Read has already seen.
            pos++;
            while (true)
            {
                if (pos >= s.Length)
                    throw new FormatException("unterminated LPC string");
                char c = s[pos++];
                if (c == '"')
                    return sb.ToString();
                if (c == '\\')
                {
                    if (pos >= s.Length)
                        throw new FormatException("unterminated LPC string");
                    c = s[pos++];
                    // Only n, r and t are translated; any other escaped character, such as a quote
                    // or a backslash, is kept as itself.
                    switch (c)
                    {
                        case 'n': c = '\n'; break;
                        case 'r': c = '\r'; break;
                        case 't': c = '\t'; break;
                    }
                }
                sb.Append(c);
            }
        }

        static void SkipSpace(string s, ref int pos)
        {
            while (pos < s.Length && char.IsWhiteSpace(s[pos]))
                pos++;
        }

        static bool Starts(string s, int pos, string token)
        {
            // An ordinal comparison matches the tokens character by character, without culture
            // rules.
            return string.CompareOrdinal(s, pos, token, 0, token.Length) == 0;
        }

        static bool Closes(string s, ref int pos, string close)
        {
            SkipSpace(s, ref pos);
            if (!Starts(s, pos, close))
                return false;
            pos += close.Length;
            return true;
        }

        /// <summary>
        /// Takes the separator; before a closing token it may be left out (the last element).
        /// </summary>
        static void Separator(string s, ref int pos, char sep, string close)
        {
            SkipSpace(s, ref pos);
            if (pos < s.Length && s[pos] == sep)
            {
                pos++;
                return;
            }
            // If there is a closing token, the separator may be left out only right before it, so
            // "({1,2})" and "({1,2,})" both parse but "({1 2})" throws.
            if (close == null || !Starts(s, pos, close))
                throw new FormatException("'" + sep + "' expected at " + pos);
        }
    }
}
