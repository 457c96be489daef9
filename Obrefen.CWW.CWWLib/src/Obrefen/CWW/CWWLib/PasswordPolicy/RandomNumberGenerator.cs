using System;
using System.Security.Cryptography;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.PasswordPolicy
{
    /// <summary>
    /// Builds random passwords from fixed character pools. Each call works on fresh copies of the
    /// pools, so no state carries over between calls or between instances.
    /// </summary>
    public class RandomNumberGenerator
    {
        /// <summary>
        /// Used only when a negative length is passed. A length of zero gives an empty password.
        /// </summary>
        private static Int32 DEFAULT_MIN_CODEWORD_LENGTH = 4;

        // CODEWORD Defintion - Lower Case, Upper Case, Numeric, Special Characters
        private static string CODEWORD_CHARS_LCASE = "abcdefghijklmnopqrstuvwxyz";
        private static string CODEWORD_CHARS_UCASE =  "ABCDEFGHJKLMNPQRSTWXYZ";
        private static string CODEWORD_CHARS_NUMERIC = "1234567890";
        private static string CODEWORD_CHARS_SPECIAL = "!#$%&'*+-/=?^_`{|}~;";


        /// <summary>
        /// The sets are used in rounds: each set is picked once before any set is picked again.
        /// Within a set, a character is not reused until every character in that set has been used.
        /// </summary>
        public string GenerateRandomPassword(Int32 pwLength, PasswordEnums.PasswordComplexity complexityType)
        {
            if (pwLength < 0)
            {
                // Defaulting the value
                pwLength = DEFAULT_MIN_CODEWORD_LENGTH;
            }

            // Creating codeword character sets

            Char[][] charSets = null;
            // Low complexity draws from digits only. Any value other than Low or Medium uses all
            // four sets.
            if (complexityType == PasswordEnums.PasswordComplexity.Low)
            {
                charSets = new Char[][]{
            CODEWORD_CHARS_NUMERIC.ToCharArray() };
            }
            else if (complexityType == PasswordEnums.PasswordComplexity.Medium)
            {
                charSets = new Char[][]{
             CODEWORD_CHARS_LCASE.ToCharArray(),
             CODEWORD_CHARS_UCASE.ToCharArray(),
                CODEWORD_CHARS_NUMERIC.ToCharArray()};
            }
            else
            {
                charSets = new Char[][]{
            CODEWORD_CHARS_LCASE.ToCharArray(),
            CODEWORD_CHARS_UCASE.ToCharArray(),
            CODEWORD_CHARS_NUMERIC.ToCharArray(),
            CODEWORD_CHARS_SPECIAL.ToCharArray()};
            }

            // These hold the number of characters in each set that are still unused. They shrink
            // as characters are drawn.
            Int32[] charSetsLength = new Int32[charSets.Length];
            for (Int32 i = 0; i < charSetsLength.Length; i++)
                charSetsLength[i] = charSets[i].Length;

            // Generate the mapping of character sets available
            Int32[] charSetMapping = new Int32[charSets.Length];
            // The set indices that have not yet been used in the current round. Positions 0 to
            // lastRemainingIndex are still available.
            for (Int32 i = 0; i < charSetMapping.Length; i++)
                charSetMapping[i] = i;

            Char[] codewordChars = null;
            Int32 charSetIndex = 0;

            Int32 pwdIndex, charIndex, lastPresetIndex, lastRemainingIndex;

            codewordChars = new Char[pwLength];
            lastRemainingIndex = charSetMapping.Length - 1;

            for (Int32 codewordCharIndex = 0; codewordCharIndex < codewordChars.Length; codewordCharIndex++)
            {
                // Randomly choose one of the remaining character set
                if (lastRemainingIndex == 0)
                    pwdIndex = 0;
                else
                    pwdIndex = SecureRandomNumberGenerator.Next(0, lastRemainingIndex + 1);

                // Convert the slot that was drawn into a real set index, because the mapping gets
                // reordered by the swaps below.
                charSetIndex = charSetMapping[pwdIndex];

                // Randomly choose character in this character set
                lastPresetIndex = charSetsLength[charSetIndex] - 1;
                // Only one unused character was left in this set, so take it without drawing a
                // random number.
                if (lastPresetIndex == 0)
                    charIndex = 0;
                else
                    charIndex = SecureRandomNumberGenerator.Next(0, lastPresetIndex + 1);

                // Store result
                codewordChars[codewordCharIndex] = charSets[charSetIndex][charIndex];

                // Update character sets
                // If the set we used is empty, remove it from the remaining character set mapping
                // and restore it's original count
                if (lastPresetIndex == 0)
                {
                    // That was the set's last unused character, so make the whole set available
                    // again for later rounds.
                    charSetsLength[charSetIndex] = charSets[charSetIndex].Length;
                }
                else
                {
                    // If char wasn't the last one in the set, swap it
                    if (lastPresetIndex != charIndex)
                    {
                        // Move the used character past the unused range, so the next draw from
                        // this set cannot return it.
                        Char c = charSets[charSetIndex][lastPresetIndex];
                        charSets[charSetIndex][lastPresetIndex] = charSets[charSetIndex][charIndex];
                        charSets[charSetIndex][charIndex] = c;
                    }
                    // Decrement count
                    charSetsLength[charSetIndex] -= 1;
                }

                // If the character sets are empty, reset
                if (lastRemainingIndex == 0)
                {
                    // Every set has been used once, so start a new round with all sets available.
                    lastRemainingIndex = charSetMapping.Length - 1;
                }
                else
                {
                    // If the character set wasn't the last one, swap it
                    if (lastRemainingIndex != pwdIndex)
                    {
                        // Move the used set out of the available range for the rest of this round.
                        Int32 index = charSetMapping[lastRemainingIndex];
                        charSetMapping[lastRemainingIndex] = charSetMapping[pwdIndex];
                        charSetMapping[pwdIndex] = index;
                    }
                    lastRemainingIndex--;
                }
            }

            return new String(codewordChars);
        }
    }
}
