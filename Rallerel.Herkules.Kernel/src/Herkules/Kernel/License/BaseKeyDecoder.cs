/*
 * Decodes a base-36 license key into named integer parameters according to a letter template.
 * SetTemplate must run first: it appends "PP", creates the tables and counts each template letter.
 * DecodeKey reads a four-character prefix: the first two values shift the key body back, and the
 * third permutes the template. For each template letter it then gathers the body digits at that
 * letter's positions into one number in Parameter. DeformatKey strips separators and per-block
 * check characters, TestCheckSums verifies those characters, and CalcKeyCheckSumm folds the
 * decoded values into a two-digit base-36 number.
 */
using System;
using System.Collections;

using Rallerel.Herkules.SharedInterfaces.License;


namespace Rallerel.Herkules.Kernel.License
{
    public class BaseKeyDecoder : IKeyDecoder
    {
        private Hashtable _keyParameters;
        #region IKeyDecoder Members

        /// <summary>
        /// Example: a prefix starting "520" gives seeds 5 and 2 and shift 0, so the template is
        /// used unscrambled. The fourth prefix character is not read here, and a key shorter than
        /// four characters makes Substring throw.
        /// </summary>
        public void DecodeKey(string key)
        {
            int[] PatternBuffer = LettersToValues(key.Substring(0, 4).ToCharArray());
            int[] KeyBuffer = LettersToValues(key.Substring(4).ToCharArray());

            KeyBuffer = DecryptValues(KeyBuffer, new int[] { PatternBuffer[0], PatternBuffer[1] });
            string keyTemplate = ScrambleTemplate(PatternBuffer[2]);

            Parameter.Clear();
            // Iterates the distinct template letters from SetKeyLetters, so 'P' always gets an
            // entry.
            foreach (char keyLetter in _keyLetters.Keys)
            {
                Parameter.Add(keyLetter, GetParameterFromKey(keyLetter, keyTemplate, KeyBuffer));

            }
        }

        /// <summary>
        /// Rebuilds the key without '-' separators; with hasBlockCheckSums it also drops the last
        /// character of each block. Trace: "AB1-CD2" with true takes "AB", skips "1-", takes "CD"
        /// and stops at position 8, giving "ABCD". "AB-CD" with false also gives "ABCD".
        /// </summary>
        public string DeformatKey(string Key, bool hasBlockCheckSums)
        {
            int position = 0;
            string CleanKey = "";

            // Entferne alle Bindestriche
            while (position <= Key.Length)
            {
                int borderPosition = Key.IndexOf('-', position);

                if (borderPosition < 0)
                {
                    borderPosition = Key.Length;
                }

                if (hasBlockCheckSums)
                {
                    // Moves the cut one place left, so the check character before the dash or at
                    // the end is excluded.
                    borderPosition--;
                }

                CleanKey += Key.Substring(position, borderPosition - position);
                position = borderPosition + 1;

                if (hasBlockCheckSums)
                {
                    // Skips both the check character and the dash.
                    position = borderPosition + 2;
                }
            }

            return CleanKey;
        }

        /// <summary>
        /// Null until SetTemplate runs. DecodeKey clears it and refills it with char keys and boxed
        /// int values.
        /// </summary>
        public System.Collections.Hashtable Parameter
        {
            get
            {
                return _keyParameters;
            }
        }

        #endregion

        protected Hashtable _keyLetters;
        protected string _keyTemplate;

        public void SetTemplate(string keyTemplate)
        {
            // The appended "PP" guarantees a 'P' letter with at least two positions. It also keeps
            // the template at least two characters long, which the wrap loops in ScrambleTemplate
            // need in order to end.
            _keyTemplate = keyTemplate + "PP";

            _keyLetters = new Hashtable();
            _keyParameters = new Hashtable();

            SetKeyLetters();
        }

        /// <summary>
        /// Sums every parameter except 'P', then combines the sum's lowest base-36 digit with its
        /// highest. Example: 50000 % 36 = 32, and 50000 / 36 gives 1388, then 38, then 1, so the
        /// result is 1*36+32 = 68. Results lie in 0–1295. The values must be boxed ints, as
        /// DecodeKey stores them.
        /// </summary>
        public int CalcKeyCheckSumm()
        {
            int keyCheck = 0;
            foreach (object param in Parameter.Keys)
            {
                keyCheck += (int)Parameter[param];
            }

            if (Parameter.ContainsKey('P'))
            {
                keyCheck -= (int)Parameter['P'];
            }

            int checkDigit = keyCheck % 36;

            while (keyCheck >= 36)
            {
                keyCheck /= 36;
            }

            keyCheck = keyCheck * 36 + checkDigit;

            return keyCheck;
        }

        /// <summary>
        /// Every block is taken to be as long as the first one, measured up to the first '-', and
        /// its last character is the check character. The expected check value is the sum of the
        /// character codes before it, with even positions counted twice, integer-divided by
        /// blockLength*6. Example: for "ABA", 65*2+66 = 196 and 196/18 = 10, which matches 'A' =
        /// 10. Returns the 1-based number of the first failing block, or 0 if all pass.
        /// </summary>
        public int TestCheckSums(string key)
        {
            int lastBlock = 0;
            int currentBlock = 0;

            int blockLength = key.IndexOf("-");

            while (lastBlock < key.Length)
            {
                currentBlock++;

                int valueBuffer = 0;

                for (int i = 0; i < blockLength - 1; i++)
                {
                    valueBuffer += key[lastBlock + i];
                    if (i % 2 == 0)
                    {
                        valueBuffer += key[lastBlock + i];
                    }
                }
                valueBuffer /= blockLength * 6;

                int hash = LettersToValues(new char[] { key[lastBlock + blockLength - 1] })[0];

                if (hash != valueBuffer)
                {
                    return currentBlock;
                }
                // The +1 steps over the dash after the block.
                lastBlock += blockLength + 1;
            }

            return 0;
        }

        /// <summary>
        /// Collects body values at the positions where the scrambled template holds the letter,
        /// from left to right. Only the first keyArray.Length template positions are read, so the
        /// template must be at least as long as the key body.
        /// </summary>
        protected int GetParameterFromKey(char parameterLetter, string keyTemplate, int[] keyArray)
        {
            ArrayList paramLetters = new ArrayList();

            // Suchen der Parametrischen Literden im Schlüssel
            for (int letterCount = 0; letterCount < keyArray.Length; letterCount++)
            {
                if (keyTemplate[letterCount] == parameterLetter)
                {
                    paramLetters.Add(keyArray[letterCount]);
                }
            }
            // Erstellen der Parametets:
            return GetParameterValueFromArray((int[])paramLetters.ToArray(typeof(int)));
        }

        /// <summary>
        /// Shifts each value down by a seed modulo 36, using the seeds in turn. Example: values
        /// [3,10] with seeds [5,2] give [34,8], with 3 wrapping through 0 to 35. Overwrites and
        /// returns the same array. Inputs are expected in 0–35, because wrapping happens only at
        /// -1.
        /// </summary>
        protected int[] DecryptValues(int[] values, int[] seeds)
        {
            int startSeed = seeds.Length;
            int seedCnt = 0;
            for (int i = 0; i < values.Length; i++)
            {
                if (seedCnt >= startSeed)
                {
                    seedCnt = 0;
                }

                int currentValue = values[i];
                int currentSeed = seeds[seedCnt];
                while (currentSeed > 0)
                {
                    currentValue--;
                    currentSeed--;
                    if (currentValue == -1)
                    {
                        currentValue = 35;
                    }
                }
                values[i] = currentValue;
                seedCnt++;
            }

            return values;
        }

        /// <summary>
        /// Maps '0'–'9' to 0–9 and 'A'–'Z' to 10–35; for example 'A' gives 65-48-7 = 10. Other
        /// characters are not rejected and give values outside that range.
        /// </summary>
        protected int[] LettersToValues(char[] letters)
        {
            int[] ret = new int[letters.Length];

            for (int i = 0; i < letters.Length; i++)
            {
                if (letters[i] < ':')
                {
                    ret[i] = letters[i] - '0';
                }
                else
                {
                    ret[i] = letters[i] - '0' - 7;
                }
            }

            return ret;
        }
        /// <summary>
        /// Reads the values as little-endian base 36, so [1,2] gives 1 + 2*36 = 73.
        /// </summary>
        protected int GetParameterValueFromArray(int[] parameterLetters)
        {
            int paramBuffer = 0;
            for (int parameterCount = 0; parameterCount < parameterLetters.Length; parameterCount++)
            {
                paramBuffer += parameterLetters[parameterCount] * (int)Math.Pow(36, parameterCount);
            }

            return paramBuffer;
        }
        /// <summary>
        /// Stores each distinct letter with its number of occurrences. For example, template "AAB"
        /// becomes "AABPP", giving A:2, B:1 and P:2.
        /// </summary>
        protected void SetKeyLetters()
        {
            // Zählen der Literalvorkommen im Master-Schlüssel
            for (int letterCount = 0; letterCount < _keyTemplate.Length; letterCount++)
            {
                char keyLetter = _keyTemplate[letterCount];
                if (!_keyLetters.Contains(keyLetter))
                {
                    int keyFrequence = 1;
                    for (int checkCount = letterCount + 1; checkCount < _keyTemplate.Length; checkCount++)
                    {
                        if (_keyTemplate[checkCount] == keyLetter)
                        {
                            keyFrequence++;
                        }
                    }
                    _keyLetters.Add(keyLetter, keyFrequence);
                }
            }

        }


        /// <summary>
        /// Runs floor(length/3) passes. Each pass walks every position starting from offset 5,
        /// wrapped, and swaps it with the position modulationShifter further on, wrapping both. A
        /// shift of 0 swaps each position with itself and leaves the template unchanged. Works on a
        /// copy, so _keyTemplate is not altered.
        /// </summary>
        protected string ScrambleTemplate(int modulationShifter)
        {
            int groupOffset = 5;

            int groupsInTemplate = (int)(_keyTemplate.Length - _keyTemplate.Length % 3) / 3;

            char[] toScramble = _keyTemplate.ToCharArray();

            for (int scrableCycle = 0; scrableCycle < groupsInTemplate; scrableCycle++)
            {
                for (int scrableOffset = 0; scrableOffset < toScramble.Length; scrableOffset++)
                {
                    int scrableFrom = groupOffset + scrableOffset;
                    while (scrableFrom >= toScramble.Length)
                    {
                        scrableFrom -= toScramble.Length;
                    }
                    int scrableTo = scrableFrom + modulationShifter;
                    while (scrableTo >= toScramble.Length)
                    {
                        scrableTo -= toScramble.Length;
                    }

                    char buffer = toScramble[scrableFrom];

                    toScramble[scrableFrom] = toScramble[scrableTo];
                    toScramble[scrableTo] = buffer;
                }
            }

            return new string(toScramble);
        }
    }
}
