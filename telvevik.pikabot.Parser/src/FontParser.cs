/*
 * Turns a raw chat message into display markup and classifies incoming messages. FormatMessage
 * runs a fixed chain of case-insensitive regex rewrites whose patterns and replacements come from
 * BinaryStringTable.i by number, then swaps smiley codes for image tags, then expands an
 * alternate-colour tag and a fade tag into one colour tag per character. The two static colour
 * arrays are filled by ParseAlternateTag and ParseFadeTag and read at once by ApplyAlternateColors
 * and ApplyFade, so each parse must run before its apply step, and all calls share the arrays.
 * DetectMssgType separately labels a message Normal, Think or Emote and strips the marker it
 * found.
 */
namespace telvevik.pikabot.Parser
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using telvevik.pikabot.parser;

    /// <summary>
    /// All members are static and hold no per-message state except the two colour arrays, which are
    /// overwritten from index 0 or 1 by each parse without being cleared.
    /// </summary>
    public class FontParser
    {
        /// <summary>
        /// Colours from the alternate tag, stored from index 1 up to the colour count; index 0 is
        /// never written. The array stays null until the first colour is found, because
        /// Array.Resize on a null reference creates a new array.
        /// </summary>
        private static string[] alternateColors;
        /// <summary>
        /// Colours from the fade tag, stored zero-based from index 0 to the colour count minus one.
        /// </summary>
        private static string[] fadeColors;

        /// <summary>
        /// Applies eleven replacements in sequence, each on the output of the one before, so a
        /// later pattern can match text that an earlier replacement produced. Nine of its
        /// replacement strings are the same table entries that ConvertExtraColorCodes uses, so both
        /// methods can emit identical markup for different input codes.
        /// </summary>
        private static string ConvertColorCodes(string message)
        {
            string result = Regex.Replace(message, BinaryStringTable.i(1881856974), BinaryStringTable.i(1881856987), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881857012), BinaryStringTable.i(1881856897), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856930), BinaryStringTable.i(1881856943), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856840), BinaryStringTable.i(1881856853), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856886), BinaryStringTable.i(1881856771), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856796), BinaryStringTable.i(1881856809), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856714), BinaryStringTable.i(1881856727), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856752), BinaryStringTable.i(1881856765), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856670), BinaryStringTable.i(1881856683), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856580), BinaryStringTable.i(1881856593), RegexOptions.IgnoreCase);
            // This replacement is the seven-character sequence that Search, ApplyAlternateColors
            // and ApplyFade all mark as a span to skip, and that the colour steps append after
            // each coloured character.
            result = Regex.Replace(result, BinaryStringTable.i(1881856626), BinaryStringTable.i(1881856512), RegexOptions.IgnoreCase);
            return result;
        }

        /// <summary>
        /// Uses the same replacement string as ConvertClosingCode, so a reset code and a closing
        /// code end up as identical markup.
        /// </summary>
        private static string ConvertResetCode(string message)
        {
            return Regex.Replace(message, BinaryStringTable.i(1881856530), BinaryStringTable.i(1881856548), RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// FormatMessage runs these six replacements before any colour conversion, so the colour
        /// patterns only ever see text with style codes already rewritten.
        /// </summary>
        private static string ConvertStyleCodes(string message)
        {
            string result = Regex.Replace(message, BinaryStringTable.i(1881856572), BinaryStringTable.i(1881856456), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856470), BinaryStringTable.i(1881856482), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856488), BinaryStringTable.i(1881856500), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856386), BinaryStringTable.i(1881856399), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856410), BinaryStringTable.i(1881856423), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856434), BinaryStringTable.i(1881856447), RegexOptions.IgnoreCase);
            return result;
        }

        private static string ConvertClosingCode(string message)
        {
            return Regex.Replace(message, BinaryStringTable.i(1881856330), BinaryStringTable.i(1881856548), RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Runs after ConvertResetCode in FormatMessage, so its eleven patterns see text in which
        /// colour and reset codes are already converted.
        /// </summary>
        private static string ConvertExtraColorCodes(string message)
        {
            string result = Regex.Replace(message, BinaryStringTable.i(1881856351), BinaryStringTable.i(1881856363), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856260), BinaryStringTable.i(1881856273), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856306), BinaryStringTable.i(1881856943), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856319), BinaryStringTable.i(1881856853), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856200), BinaryStringTable.i(1881856809), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881857034), BinaryStringTable.i(1881856987), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856213), BinaryStringTable.i(1881856771), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856231), BinaryStringTable.i(1881856593), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856246), BinaryStringTable.i(1881856765), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856129), BinaryStringTable.i(1881856727), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881856144), BinaryStringTable.i(1881856512), RegexOptions.IgnoreCase);
            return result;
        }

        /// <summary>
        /// Replaces smiley codes with image markup in two passes. The first records, per control,
        /// whether any of its codes occurs in the message outside markup spans; the second queues
        /// every code of each control that had a hit, all paired with the same image tag. Codes are
        /// then sorted longest first and replaced one by one. Each control in smileyBox must have a
        /// Tag, or Tag.ToString throws.
        /// </summary>
        private static string InsertSmileys(Control smileyBox, string message, string imagePath)
        {
            // One slot per smiley, indexed by the number in the control name plus one, so that
            // number must lie between 0 and 109 for the index to fit the 111 slots.
            SearchReturn[] results = new SearchReturn[0x6f];
            List<string> replacements = new List<string>();
            List<string> codes = new List<string>();
            foreach (Control control in smileyBox.Controls)
            {
                string[] controlCodes = Core.Split(control.Tag.ToString(), BinaryStringTable.i(1881857750));
                // Example: if the second part of the split name is 5, the slot and the image
                // number are both 6.
                int index = Convert.ToInt32(Core.Split(control.Name, BinaryStringTable.i(1881856035))[1]) + 1;
                for (int codeIndex = 0; codeIndex < controlCodes.Length; codeIndex++)
                {
                    // The slot keeps the first code that was found; when none is found it holds
                    // the result for the last code, with Frequency 0.
                    results[index] = Search(controlCodes[codeIndex], message, false);
                    if (results[index].Frequency > 0)
                    {
                        break;
                    }
                }
            }
            foreach (Control smiley in smileyBox.Controls)
            {
                string[] smileyCodes = Core.Split(smiley.Tag.ToString(), BinaryStringTable.i(1881857750));
                int smileyIndex = Convert.ToInt32(Core.Split(smiley.Name, BinaryStringTable.i(1881856035))[1]) + 1;
                if (results[smileyIndex].Frequency > 0)
                {
                    for (int codeIndex = 0; codeIndex < smileyCodes.Length; codeIndex++)
                    {
                        codes.Add(smileyCodes[codeIndex]);
                        // The image tag joins a table prefix, the quoted imagePath with the smiley
                        // number and a table suffix, and the single character that the scans in
                        // this class treat as the end of a tag.
                        replacements.Add(BinaryStringTable.i(1881856040) + '"' + imagePath + smileyIndex + BinaryStringTable.i(1881856056) + '"' + BinaryStringTable.i(1881857420));
                    }
                }
            }
            // Sorting longest first stops a short code from being replaced inside a longer one
            // that contains it. Example: with codes ab and abc, the pair at 0 and 1 is swapped
            // because 2 is less than 3, giving abc then ab, and the next pass finds no swap. Each
            // swap restarts the scan from the beginning.
            bool swapped;
            do
            {
                swapped = false;
                for (int first = 0; first < (codes.Count - 1); first++)
                {
                    for (int second = first + 1; second < codes.Count; second++)
                    {
                        if (codes[first].Length < codes[second].Length)
                        {
                            Core.Swap(ref replacements, first, second);
                            Core.Swap(ref codes, first, second);
                            swapped = true;
                            break;
                        }
                        // Besides length, one fixed pair of table codes is put in order, so that
                        // the code equal to the second table string comes before the code equal to
                        // the first.
                        if (codes[first] == BinaryStringTable.i(1881855943) & codes[second] == BinaryStringTable.i(1881855949))
                        {
                            Core.Swap(ref replacements, first, second);
                            Core.Swap(ref codes, first, second);
                            swapped = true;
                            break;
                        }
                    }
                    if (swapped)
                    {
                        break;
                    }
                }
            }
            while (swapped);
            for (int codeIndex = 0; codeIndex < codes.Count; codeIndex++)
            {
                // Each code is escaped so that regex metacharacters in it match literally. The
                // replacement is not limited to the positions Search found: every case-insensitive
                // occurrence is replaced, including inside markup spans.
                message = Regex.Replace(message, Regex.Escape(codes[codeIndex]), replacements[codeIndex], RegexOptions.IgnoreCase);
            }
            return message;
        }

        /// <summary>
        /// Returns every start position of code in text that does not lie inside recognised markup.
        /// The first pass marks spans to skip: a six-character opener and a five-character opener,
        /// each up to the next tag-end character, any three- or four-character window that matches
        /// a table pattern, and the seven-character closing sequence. The second pass compares code
        /// against each unmarked position where it still fits. An empty code matches at every
        /// unmarked position, and an empty text gives Frequency 0.
        /// </summary>
        private static SearchReturn Search(string code, string text, bool matchCase)
        {
            SearchReturn result = new SearchReturn();
            string candidate = null;
            bool[] excluded = new bool[text.Length];
            int start = 0;
            int end = 0;
            for (int i = 0; i < text.Length; i++)
            {
                excluded[i] = false;
            }
            for (int i = 0; i < text.Length; i++)
            {
                // The opener is compared after ToLower, so it matches in any letter case.
                if ((text.Length > (i + 6)) && (text.Substring(i, 6).ToLower() == BinaryStringTable.i(1881856022)))
                {
                    start = i;
                    for (int j = i + 5; j < text.Length; j++)
                    {
                        if (text.Substring(j, 1) == BinaryStringTable.i(1881857420))
                        {
                            end = j;
                            break;
                        }
                    }
                    if (end > 0)
                    {
                        for (int k = start; k <= end; k++)
                        {
                            excluded[k] = true;
                        }
                    }
                }
                if ((text.Length > (i + 5)) && (text.Substring(i, 5).ToLower() == BinaryStringTable.i(1881855963)))
                {
                    start = i;
                    for (int j = i + 4; j < text.Length; j++)
                    {
                        if (text.Substring(j, 1) == BinaryStringTable.i(1881857420))
                        {
                            end = j;
                            break;
                        }
                    }
                    if (end > 0)
                    {
                        for (int k = start; k <= end; k++)
                        {
                            excluded[k] = true;
                        }
                    }
                }
                // A matching three-character window marks all three characters. Example: a match
                // at index 4 marks indexes 4, 5 and 6.
                if ((text.Length > (i + 3)) && Regex.IsMatch(text.Substring(i, 3), BinaryStringTable.i(1881855975), RegexOptions.IgnoreCase))
                {
                    start = i;
                    end = i + 2;
                    for (int k = start; k <= end; k++)
                    {
                        excluded[k] = true;
                    }
                }
                if ((text.Length > (i + 7)) && (text.Substring(i, 7).ToLower() == BinaryStringTable.i(1881856512)))
                {
                    start = i;
                    end = i + 6;
                    for (int k = start; k <= end; k++)
                    {
                        excluded[k] = true;
                    }
                }
                if ((text.Length > (i + 4)) && Regex.IsMatch(text.Substring(i, 4), BinaryStringTable.i(1881855991), RegexOptions.IgnoreCase))
                {
                    start = i;
                    end = i + 3;
                    for (int k = start; k <= end; k++)
                    {
                        excluded[k] = true;
                    }
                }
            }
            for (int position = 0; position < text.Length; position++)
            {
                // Only the starting position must be unmarked; a match may run on into a marked
                // span.
                if (!excluded[position] && (text.Length >= (position + code.Length)))
                {
                    candidate = text.Substring(position, code.Length);
                    // The array is grown before each comparison, so it can hold one slot more than
                    // there are matches; callers must read Frequency, not StartLocations.Length.
                    Array.Resize<int>(ref result.StartLocations, result.Frequency + 1);
                    if (matchCase)
                    {
                        if (candidate == code)
                        {
                            result.StartLocations[result.Frequency] = position;
                            result.Frequency++;
                        }
                    }
                    else if (candidate.ToLower() == code.ToLower())
                    {
                        result.StartLocations[result.Frequency] = position;
                        result.Frequency++;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Collects colours from every alternate tag in the message into alternateColors, removes
        /// the first tag and every identical copy of it, strips a second table pattern, then
        /// colours the text. Inside a tag, each marker character starts a colour that runs up to,
        /// but not including, the next character matching a table pattern. That search runs to the
        /// end of the message, not of the tag. Example: a marker at index 10 and the first matching
        /// character at 17 give a seven-character colour covering 10 to 16, marker included.
        /// </summary>
        private static string ParseAlternateTag(string message)
        {
            int tagStart = 0;
            int tagEnd = 0;
            int colorStart = 0;
            int colorEnd = 0;
            int colorCount = 0;
            for (int i = 0; i < message.Length; i++)
            {
                if ((message.Length > (i + 5)) && (message.Substring(i, 5).ToLower() == BinaryStringTable.i(1881855876)))
                {
                    tagStart = i;
                    for (int j = i + 5; j < message.Length; j++)
                    {
                        if (message.Substring(j, 1) == BinaryStringTable.i(1881857420))
                        {
                            tagEnd = j;
                            break;
                        }
                    }
                    for (int k = tagStart; k < tagEnd; k++)
                    {
                        if (message.Substring(k, 1) == BinaryStringTable.i(1881855888))
                        {
                            colorStart = k;
                            colorEnd = 0;
                            for (int m = k + 1; m < message.Length; m++)
                            {
                                if (Regex.IsMatch(message.Substring(m, 1), BinaryStringTable.i(1881855896)))
                                {
                                    colorEnd = m;
                                    break;
                                }
                            }
                            // The array is grown to one more than the new count, so the slot for
                            // the next colour exists before colorCount is raised; a marker with no
                            // terminating character grows the array but stores nothing and leaves
                            // the count unchanged.
                            Array.Resize<string>(ref alternateColors, colorCount + 2);
                            if (colorEnd != 0)
                            {
                                colorCount++;
                                alternateColors[colorCount] = message.Substring(colorStart, colorEnd - colorStart);
                            }
                        }
                    }
                }
                colorStart = 0;
                colorEnd = 0;
            }
            tagEnd = 0;
            // Only the first tag found is removed. string.Replace removes every identical copy of
            // that text.
            for (int i = 0; i < message.Length; i++)
            {
                if ((message.Length > (i + 5)) && (message.Substring(i, 5).ToLower() == BinaryStringTable.i(1881855876)))
                {
                    tagStart = i;
                    for (int j = i + 5; j < message.Length; j++)
                    {
                        if (message.Substring(j, 1) == BinaryStringTable.i(1881857420))
                        {
                            tagEnd = j;
                            break;
                        }
                    }
                    if (tagEnd > 0)
                    {
                        message = message.Replace(message.Substring(i, (tagEnd - tagStart) + 1), string.Empty);
                        break;
                    }
                }
                colorStart = 0;
                colorEnd = 0;
            }
            // Removes every case-insensitive match of this pattern across the whole message, not
            // only inside the removed tag.
            message = Regex.Replace(message, BinaryStringTable.i(1881855914), string.Empty, RegexOptions.IgnoreCase);
            // Only the count from this call is passed on; entries left in alternateColors from
            // earlier messages beyond that count are not read.
            return ApplyAlternateColors(message, colorCount);
        }

        /// <summary>
        /// With no colours the message is returned unchanged. Otherwise the same markup spans as in
        /// Search are marked, and each unmarked character is wrapped in its own colour tag while
        /// marked characters are copied as they are. Windows that end exactly at the end of the
        /// message are tested here, because the bounds use &gt;=.
        /// </summary>
        private static string ApplyAlternateColors(string message, int colorCount)
        {
            int colorIndex = -1;
            string result = string.Empty;
            bool[] excluded = new bool[message.Length];
            int start = -1;
            int end = -1;
            if (colorCount == 0)
            {
                return message;
            }
            for (int i = 0; i < message.Length; i++)
            {
                excluded[i] = false;
            }
            for (int i = 0; i < message.Length; i++)
            {
                if ((message.Length >= (i + 6)) && (message.Substring(i, 6).ToLower() == BinaryStringTable.i(1881856022)))
                {
                    start = i;
                    for (int j = i + 5; j < message.Length; j++)
                    {
                        if (message.Substring(j, 1) == BinaryStringTable.i(1881857420))
                        {
                            end = j;
                            break;
                        }
                    }
                    if (end > 0)
                    {
                        for (int k = start; k <= end; k++)
                        {
                            excluded[k] = true;
                        }
                    }
                }
                if ((message.Length >= (i + 5)) && (message.Substring(i, 5).ToLower() == BinaryStringTable.i(1881855963)))
                {
                    start = i;
                    for (int j = i + 4; j < message.Length; j++)
                    {
                        if (message.Substring(j, 1) == BinaryStringTable.i(1881857420))
                        {
                            end = j;
                            break;
                        }
                    }
                    if (end > 0)
                    {
                        for (int k = start; k <= end; k++)
                        {
                            excluded[k] = true;
                        }
                    }
                }
                if ((message.Length >= (i + 3)) && Regex.IsMatch(message.Substring(i, 3), BinaryStringTable.i(1881855975), RegexOptions.IgnoreCase))
                {
                    start = i;
                    end = i + 2;
                    for (int k = start; k <= end; k++)
                    {
                        excluded[k] = true;
                    }
                }
                if ((message.Length >= (i + 7)) && (message.Substring(i, 7).ToLower() == BinaryStringTable.i(1881856512)))
                {
                    start = i;
                    end = i + 6;
                    for (int k = start; k <= end; k++)
                    {
                        excluded[k] = true;
                    }
                }
                if ((message.Length >= (i + 4)) && Regex.IsMatch(message.Substring(i, 4), BinaryStringTable.i(1881855991), RegexOptions.IgnoreCase))
                {
                    start = i;
                    end = i + 3;
                    for (int k = start; k <= end; k++)
                    {
                        excluded[k] = true;
                    }
                }
            }
            // Colours cycle from 1 to colorCount. Example: with three colours and text abcd, a
            // gets colour 1, b 2, c 3 and d 1 again. Marked characters do not move the cycle on.
            colorIndex = 1;
            for (int i = 0; i < message.Length; i++)
            {
                if (!excluded[i])
                {
                    // Each character gets a table opener, the quoted colour, the tag-end
                    // character, the character itself and the seven-character closing sequence.
                    result = result + BinaryStringTable.i(1881855927) + '"' + alternateColors[colorIndex] + '"' + BinaryStringTable.i(1881857420) + message.Substring(i, 1) + BinaryStringTable.i(1881856512);
                    if (colorIndex == colorCount)
                    {
                        colorIndex = 1;
                    }
                    else
                    {
                        colorIndex++;
                    }
                }
                else
                {
                    result = result + message.Substring(i, 1);
                }
            }
            return result;
        }

        /// <summary>
        /// Works like ParseAlternateTag but with a six-character opener, a different pattern ending
        /// each colour and a different pattern removed afterwards, and it stores colours zero-based
        /// in fadeColors.
        /// </summary>
        private static string ParseFadeTag(string message)
        {
            int tagStart = 0;
            int tagEnd = 0;
            int colorStart = 0;
            int colorEnd = 0;
            int colorCount = 0;
            for (int i = 0; i < message.Length; i++)
            {
                if ((message.Length > (i + 6)) && (message.Substring(i, 6).ToLower() == BinaryStringTable.i(1881855818)))
                {
                    tagStart = i;
                    for (int j = i + 5; j < message.Length; j++)
                    {
                        if (message.Substring(j, 1) == BinaryStringTable.i(1881857420))
                        {
                            tagEnd = j;
                            break;
                        }
                    }
                    for (int k = tagStart; k < tagEnd; k++)
                    {
                        if (message.Substring(k, 1) == BinaryStringTable.i(1881855888))
                        {
                            colorStart = k;
                            colorEnd = 0;
                            for (int m = k + 1; m < message.Length; m++)
                            {
                                if (Regex.IsMatch(message.Substring(m, 1), BinaryStringTable.i(1881855831)))
                                {
                                    colorEnd = m;
                                    break;
                                }
                            }
                            // The array is sized to the current count plus one before the colour
                            // is known to be complete; a marker without a terminating character
                            // leaves a slot that the next colour overwrites.
                            Array.Resize<string>(ref fadeColors, colorCount + 1);
                            if (colorEnd != 0)
                            {
                                fadeColors[colorCount] = message.Substring(colorStart, colorEnd - colorStart);
                                colorCount++;
                            }
                        }
                    }
                }
                colorStart = 0;
                colorEnd = 0;
            }
            tagEnd = 0;
            for (int i = 0; i < message.Length; i++)
            {
                if ((message.Length > (i + 6)) && (message.Substring(i, 6).ToLower() == BinaryStringTable.i(1881855818)))
                {
                    tagStart = i;
                    for (int j = i + 5; j < message.Length; j++)
                    {
                        if (message.Substring(j, 1) == BinaryStringTable.i(1881857420))
                        {
                            tagEnd = j;
                            break;
                        }
                    }
                    if (tagEnd > 0)
                    {
                        message = message.Replace(message.Substring(i, (tagEnd - tagStart) + 1), string.Empty);
                        break;
                    }
                }
                colorStart = 0;
                colorEnd = 0;
            }
            message = Regex.Replace(message, BinaryStringTable.i(1881855840), string.Empty, RegexOptions.IgnoreCase);
            // ApplyFade reads fadeColors from index 0 up to this count, so it must run before any
            // other call refills the array.
            return ApplyFade(message, colorCount);
        }

        /// <summary>
        /// Spreads a gradient across the colours in fadeColors over the unmarked characters. No
        /// colours leaves the message unchanged; one colour wraps the whole message in a single tag
        /// without checking markup. For two or more, markup spans are marked, each colour is parsed
        /// into a Color, Core.YahooFader.Recur fills one entry per unmarked character, and each
        /// unmarked character is wrapped in a tag carrying its own colour.
        /// </summary>
        private static string ApplyFade(string message, int colorCount)
        {
            int charIndex = 0;
            string result = string.Empty;
            bool[] excluded = new bool[message.Length];
            int start = 0;
            int end = 0;
            int colorableCount = 0;
            int excludedCount = 0;
            if (colorCount == 0)
            {
                return message;
            }
            if (colorCount == 1)
            {
                return (BinaryStringTable.i(1881855927) + '"' + fadeColors[0] + '"' + BinaryStringTable.i(1881857420) + message + BinaryStringTable.i(1881856512));
            }
            for (int i = 0; i < excluded.Length; i++)
            {
                excluded[i] = false;
            }
            for (int position = 0; position < message.Length; position++)
            {
                // Besides the spans that Search marks, this scan also marks a nine-character
                // opener through the next tag-end character. Every window is read through
                // Core.Substr rather than Substring.
                if (Core.Substr(message, position, 9).ToLower() == BinaryStringTable.i(1881855858))
                {
                    start = position;
                    for (int j = position + 9; j < message.Length; j++)
                    {
                        if (message.Substring(j, 1) == BinaryStringTable.i(1881857420))
                        {
                            end = j;
                            break;
                        }
                    }
                    if (end > 0)
                    {
                        for (int k = start; k <= end; k++)
                        {
                            excluded[k] = true;
                        }
                    }
                }
                if (Core.Substr(message, position, 5).ToLower() == BinaryStringTable.i(1881855963))
                {
                    start = position;
                    for (int j = position + 5; j < message.Length; j++)
                    {
                        if (message.Substring(j, 1) == BinaryStringTable.i(1881857420))
                        {
                            end = j;
                            break;
                        }
                    }
                    if (end > 0)
                    {
                        for (int k = start; k <= end; k++)
                        {
                            excluded[k] = true;
                        }
                    }
                }
                if (Core.Substr(message, position, 6).ToLower() == BinaryStringTable.i(1881856022))
                {
                    start = position;
                    for (int j = position + 5; j < message.Length; j++)
                    {
                        if (message.Substring(j, 1) == BinaryStringTable.i(1881857420))
                        {
                            end = j;
                            break;
                        }
                    }
                    if (end > 0)
                    {
                        for (int k = start; k <= end; k++)
                        {
                            excluded[k] = true;
                        }
                    }
                }
                if (Regex.IsMatch(Core.Substr(message, position, 3), BinaryStringTable.i(1881855975), RegexOptions.IgnoreCase))
                {
                    start = position;
                    end = position + 2;
                    for (int k = start; k <= end; k++)
                    {
                        excluded[k] = true;
                    }
                }
                if (Core.Substr(message, position, 7).ToLower() == BinaryStringTable.i(1881856512))
                {
                    start = position;
                    end = position + 6;
                    for (int k = start; k <= end; k++)
                    {
                        excluded[k] = true;
                    }
                }
                if (Regex.IsMatch(Core.Substr(message, position, 4), BinaryStringTable.i(1881855991), RegexOptions.IgnoreCase))
                {
                    start = position;
                    end = position + 3;
                    for (int k = start; k <= end; k++)
                    {
                        excluded[k] = true;
                    }
                }
            }
            charIndex = 1;
            // Overlapping spans mark some positions more than once, so the marks are counted here.
            excludedCount = Array.FindAll(excluded, marked => marked).Length;
            colorableCount = message.Length - excludedCount;
            // One Color per fade colour, in the order the colours appeared in the tags.
            Color[] textColor = new Color[colorCount];

            // Each colour must have one leading character followed by six hex digits. Example:
            // digits FF8000 give red 255, green 128 and blue 0. A shorter one leaves the message
            // unfaded.
            for (int i = 0; i < colorCount; i++)
            {
                if (fadeColors[i].Length < 7)
                {
                    return message;
                }
                int red = Core.HexToInt32(fadeColors[i].Substring(1, 2));
                int green = Core.HexToInt32(fadeColors[i].Substring(3, 2));
                int blue = Core.HexToInt32(fadeColors[i].Substring(5, 2));
                textColor[i] = Color.FromArgb(red, green, blue);
            }
            // Recur is given the index range 0 to count minus 1, the colour stops and the list by
            // reference. The loop below relies on exactly one non-Virtual entry per unmarked
            // character remaining once Virtual entries are removed.
            List<Core.YahooFader.Character> chars = new List<Core.YahooFader.Character>();
            for (int i = 0; i < colorableCount; i++)
            {
                chars.Add(new Core.YahooFader.Character(Color.Black));
            }
            Core.YahooFader.Recur(0, chars.Count - 1, textColor, ref chars);

            // Decrementing i after RemoveAt makes the loop check the entry that moved into
            // position i.
            for (int i = 0; i < chars.Count; i++)
            {
                if (chars[i].Virtual)
                {
                    chars.RemoveAt(i);
                    i--;
                }
            }

            charIndex = 0;
            for (int k = 0; k < message.Length; k++)
            {
                // charIndex moves on only for unmarked characters, one entry of chars each.
                if (!excluded[k])
                {
                    // Each channel is formatted with a table format string; a one-character result
                    // gets a table prefix, so every channel is two characters long before the
                    // three are joined by another table format string.
                    string redHex = chars[charIndex].Color.R.ToString(BinaryStringTable.i(1881857945));
                    string greenHex = chars[charIndex].Color.G.ToString(BinaryStringTable.i(1881857945));
                    string blueHex = chars[charIndex].Color.B.ToString(BinaryStringTable.i(1881857945));
                    if (redHex.Length == 1)
                    {
                        redHex = BinaryStringTable.i(1881857953) + redHex;
                    }
                    if (greenHex.Length == 1)
                    {
                        greenHex = BinaryStringTable.i(1881857953) + greenHex;
                    }
                    if (blueHex.Length == 1)
                    {
                        blueHex = BinaryStringTable.i(1881857953) + blueHex;
                    }
                    string colorHex = string.Format(BinaryStringTable.i(1881855746), redHex, greenHex, blueHex);
                    // Uses the same opener, tag end and seven-character closing sequence as
                    // ApplyAlternateColors.
                    result = result + BinaryStringTable.i(1881855927) + '"' + colorHex + '"' + BinaryStringTable.i(1881857420) + message.Substring(k, 1) + BinaryStringTable.i(1881856512);
                    charIndex++;
                }
                else
                {
                    result = result + message.Substring(k, 1);
                }
            }
            return result;
        }

        /// <summary>
        /// Each step works on the output of the one before, so changing the order changes which
        /// text later patterns can match. Link creation comes before the code conversions, the
        /// colour codes come after the style codes, and the reset code comes before the extra
        /// colour codes. Smileys are inserted after all code conversion, and the alternate tag is
        /// expanded before the fade tag. gbSmiley must not be null, since its controls are
        /// enumerated.
        /// </summary>
        public static string FormatMessage(string message, Control gbSmiley)
        {
            string result = Regex.Replace(message, BinaryStringTable.i(1881855778), string.Empty, RegexOptions.IgnoreCase);
            result = HTMLParser.MakeLinks(result);
            result = ConvertStyleCodes(result);
            result = ConvertColorCodes(result);
            result = ConvertResetCode(result);
            result = ConvertExtraColorCodes(result);
            result = ConvertClosingCode(result);
            // Three further table replacements run after all code conversion and before smiley
            // insertion.
            result = Regex.Replace(result, BinaryStringTable.i(1881855687), BinaryStringTable.i(1881855713), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881855736), BinaryStringTable.i(1881855642), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, BinaryStringTable.i(1881855679), BinaryStringTable.i(1881855598), RegexOptions.IgnoreCase);
            // The image path starts at the application folder plus a table suffix; InsertSmileys
            // appends each smiley's number to it.
            result = InsertSmileys(gbSmiley, result, Application.StartupPath + BinaryStringTable.i(1881855513));
            result = ParseAlternateTag(result);
            result = ParseFadeTag(result);
            return result;
        }

        /// <summary>
        /// Classifies a message by its first non-space characters after HTMLParser.MessageFilter. A
        /// leading seven-character marker, in any letter case, gives Think. A leading marker
        /// character gives Emote unless a smiley code starts right after it; any other message is
        /// Normal. The returned Mssg is rawMessage with the markers removed, not the filtered text.
        /// </summary>
        public static MssgDetection DetectMssgType(string rawMessage, Control gbSmiley)
        {
            string message = null;
            telvevik.pikabot.parser.ChatMessageType messageType;
            // One slot per searched code in the Emote branch, where resultIndex advances per code,
            // so the total number of smiley codes checked must stay below 108.
            SearchReturn[] results = new SearchReturn[0x6c];
            bool startsWithSmiley = false;
            int resultIndex = 0;
            int codeIndex = 0;
            MssgDetection dtc;
            dtc = default(MssgDetection);
            message = HTMLParser.MessageFilter(rawMessage);
            messageType = telvevik.pikabot.parser.ChatMessageType.Normal;
            if (Core.Left(Core.LTrim(message), 7).ToLower() == BinaryStringTable.i(1881855529))
            {
                // Every case-insensitive match is removed from the filtered text, not only the
                // leading one, and the raw text is cleaned with a different table pattern.
                message = Regex.Replace(message, BinaryStringTable.i(1881855529), string.Empty, RegexOptions.IgnoreCase);
                rawMessage = Regex.Replace(rawMessage, BinaryStringTable.i(1881855547), string.Empty, RegexOptions.IgnoreCase);
                resultIndex = 0;
                foreach (Control control in gbSmiley.Controls)
                {
                    foreach (string code in Core.Split(control.Tag.ToString(), BinaryStringTable.i(1881857750)))
                    {
                        results[resultIndex] = Search(code, message, false);
                    }
                    resultIndex++;
                }
                messageType = telvevik.pikabot.parser.ChatMessageType.Think;
            }
            else if (Core.Left(Core.LTrim(message), 1) == BinaryStringTable.i(1881855428))
            {
                // The marker character alone is not enough; a smiley code that starts at index 1
                // of the left-trimmed text means the message is a normal one that begins with a
                // smiley.
                startsWithSmiley = false;
                resultIndex = 0;
                foreach (Control smiley in gbSmiley.Controls)
                {
                    string[] codes = Core.Split(smiley.Tag.ToString(), BinaryStringTable.i(1881857750));
                    for (codeIndex = 0; codeIndex < codes.Length; codeIndex++)
                    {
                        results[resultIndex] = Search(codes[codeIndex], Core.LTrim(message), false);
                        if (results[resultIndex].Frequency > 0)
                        {
                            int location = 0;
                            while (location < results[resultIndex].Frequency)
                            {
                                // Only a hit at index 1, directly after the leading character,
                                // counts; hits at index 0 or later in the text do not.
                                if (results[resultIndex].StartLocations[location] == 1)
                                {
                                    startsWithSmiley = true;
                                    break;
                                }
                                location++;
                            }
                            // The break leaves the code loop of this control only; the outer loop
                            // carries on over the remaining controls, but startsWithSmiley stays
                            // true.
                            if (location < results[resultIndex].Frequency)
                            {
                                break;
                            }
                        }
                        resultIndex++;
                    }
                }
                if (startsWithSmiley)
                {
                    messageType = telvevik.pikabot.parser.ChatMessageType.Normal;
                }
                else
                {
                    // String.Replace removes every occurrence of the marker character,
                    // case-sensitively, from both the filtered and the raw text, not only the
                    // leading one.
                    message = message.Replace(BinaryStringTable.i(1881855428), string.Empty);
                    rawMessage = rawMessage.Replace(BinaryStringTable.i(1881855428), string.Empty);
                    messageType = telvevik.pikabot.parser.ChatMessageType.Emote;
                }
            }
            // MssgType is Normal unless one of the two marker branches changed it.
            dtc.Mssg = rawMessage;
            dtc.MssgType = messageType;
            return dtc;
        }
    }
}
