using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Collections.Generic;
using Telveria.Common.Encoding;
using Telveria.Common.CRC;

namespace Telveria.ODB.Utilities
{
    public static class CEncryption
    {
        public static bool CompareByteArray(byte[] array1, byte[] array2)
        {
            if (array1.Length != array2.Length)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < array1.Length; i++)
                {
                    if (array1[i] != array2[i])
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        // Placeholder key; supply the real key from configuration.
        static byte[] TDESKEY = new byte[] {
      0x00, 0x01, 0x02, 0x03,
      0x04, 0x05, 0x06, 0x07,
      0x08, 0x09, 0x0a, 0x0b,
      0x0c, 0x0d, 0x0e, 0x0f};

        public static string EncryptAString(string Source)
        {
            try
            {
                Byte[] arraySource = ASCIIEncoding.ASCII.GetBytes(Source);
                TripleDES mytripleDes = TripleDES.Create();
                mytripleDes.KeySize = 128;
                mytripleDes.Mode = CipherMode.CBC;
                mytripleDes.GenerateIV();
                byte[] iv = mytripleDes.IV;
                ICryptoTransform mytdesTransform = mytripleDes.CreateEncryptor(TDESKEY, iv);
                byte[] arrayEncrypted = mytdesTransform.TransformFinalBlock(arraySource, 0, arraySource.Length);
                byte[] finalEncryted = new byte[iv.Length + arrayEncrypted.Length];
                Buffer.BlockCopy(iv, 0, finalEncryted, 0, iv.Length);
                Buffer.BlockCopy(arrayEncrypted, 0, finalEncryted, iv.Length, arrayEncrypted.Length);
                return HexEncoding.ToString(finalEncryted);
            }
            catch
            {
            }
            return null;
        }

        public static string DecryptAString(string HexString)
        {
            int len = 0;
            try
            {
                Byte[] arrayEncrypted = HexEncoding.GetBytes(HexString, out len);
                TripleDES mytripleDes = TripleDES.Create();
                mytripleDes.KeySize = 128;
                mytripleDes.Mode = CipherMode.CBC;
                byte[] iv = new byte[8];
                Buffer.BlockCopy(arrayEncrypted, 0, iv, 0, 8);
                byte[] arraySorce = new byte[arrayEncrypted.Length - iv.Length];
                Buffer.BlockCopy(arrayEncrypted, iv.Length, arraySorce, 0, arraySorce.Length);
                ICryptoTransform mytdesTransform = mytripleDes.CreateDecryptor(TDESKEY, iv);
                byte[] arrayDecrypted = mytdesTransform.TransformFinalBlock(arraySorce, 0, arraySorce.Length);
                return ASCIIEncoding.ASCII.GetString(arrayDecrypted);
            }
            catch
            {
            }
            return null;
        }

        public static bool RestoreSingnedAndEncrypted(string TheEncryptedString, out string DecryptedRequestString)
        {
            int len = 0;
            try
            {
                byte[] arraySorce = HexEncoding.GetBytes(TheEncryptedString, out len);
                byte[] crc = new byte[4];
                Buffer.BlockCopy(arraySorce, 0, crc, 0, 4);
                byte[] arrayEncrypt = new byte[arraySorce.Length - 4];
                Buffer.BlockCopy(arraySorce, 4, arrayEncrypt, 0, arrayEncrypt.Length);
                CRC32 crc32 = new CRC32();
                byte[] crcInside = crc32.CRC32Bytes(arrayEncrypt);
                if (CompareByteArray(crc, crcInside))
                {
                    DecryptedRequestString = DecryptAString(HexEncoding.ToString(arrayEncrypt));
                    return true;
                }
            }
            catch
            {
            }
            DecryptedRequestString = null;
            return false;
        }

        public static string SignAndEncrypt(string SoruceString)
        {
            if (SoruceString == null)
            {
                return null;
            }
            try
            {
                string sourceEncrypted = EncryptAString(SoruceString);
                int len = 0;
                byte[] arraySorce = HexEncoding.GetBytes(sourceEncrypted, out len);
                CRC32 crc32 = new CRC32();
                byte[] arrayCrcWithEncryptedAfter = new byte[arraySorce.Length + 4];
                Buffer.BlockCopy(crc32.CRC32Bytes(arraySorce), 0, arrayCrcWithEncryptedAfter, 0, 4);
                Buffer.BlockCopy(arraySorce, 0, arrayCrcWithEncryptedAfter, 4, arraySorce.Length);
                return HexEncoding.ToString(arrayCrcWithEncryptedAfter);
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Generate a random string with a given size.    
        /// </summary>
        /// <param name="minLength">
        /// The minimum length of the string to be generated.
        /// </param>
        /// <param name="maxLength">
        /// The maximum length of the string to be generated.
        /// </param>
        /// <returns>
        /// A RandomString of alpharecords that is 
        /// minLength to maxLength in length.
        /// </returns>
        public static string CharsAutoGenerator(int minLength, int maxLength)
        {
            // Consts for alpha numerics.
            const string lowercasealpha = "ABCDEFGHIJKLMNPQRSTUVWXYZ";
            const string uppercasealpha = "123456789";
            
            // Check for incorrect lengths.
            if ((minLength <= 0) || (maxLength <= 0) || (minLength > maxLength))
            {
                return null;
            }

            // Define the possible randomness
            char[][] charGroups = new char[][] {lowercasealpha.ToCharArray()
                                              , uppercasealpha.ToCharArray() };

            // The array of counters.
            // It keeps track of how many times each character has been used.
            int[] charsLeftInGroup = new int[charGroups.Length];

            // Initially, all the characters can be used as many times as they occur.
            for (int i = 0; i < charsLeftInGroup.Length; i++)
            {
                charsLeftInGroup[i] = charGroups[i].Length;
            }

            // Keep track of all the indices in an array.
            int[] leftGroupsOrder = new int[charGroups.Length];

            // Initialize an index array
            for (int i = 0; i < leftGroupsOrder.Length; i++)
            {
                leftGroupsOrder[i] = i;
            }

            // Seed the generator from RNGCryptoServiceProvider.
            byte[] randomBytes = new byte[4];
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            rng.GetBytes(randomBytes);
            int seed = ((randomBytes[0] & 0x7f) << 24) | randomBytes[1] << 16 | randomBytes[2] << 8 | randomBytes[3]; 

            // Now that the randomGenerator is seeded, build the string.
            System.Random random = new System.Random(seed);
            char[] LMString = null;

            // Create the Random String
            if (minLength < maxLength)
            {
                // A length range has been specified.
                LMString = new char[random.Next(minLength, maxLength + 1)];
            }
            else
            {
                LMString = new char[minLength];
            }


            int currentLeftIndex = leftGroupsOrder.Length - 1;
            int nextCharIndex;
            int nextLeftIndex;
            int lastCharIndex;
            int nextGroupIndex;
            for (int i = 0; i < LMString.Length; i++)
            {
                if (currentLeftIndex == 0) 
                {
                    nextLeftIndex = 0;                    
                }
                else
                {
                    // Pick a random char from the leftGroupsOrder array.
                    // This array is used to determine which of the char arrays to select a random char from.
                    nextLeftIndex = random.Next(0, currentLeftIndex);
                }

                // Use the value in leftGroupsOrder to select the index for the charGroups.
                nextGroupIndex = leftGroupsOrder[nextLeftIndex];

                // Get the index.
                lastCharIndex = charsLeftInGroup[nextGroupIndex] - 1;

                // Get the next char
                if (lastCharIndex == 0)
                {
                    nextCharIndex = 0;
                }
                else
                {
                    // pick a random index.
                    nextCharIndex = random.Next(0, lastCharIndex + 1);
                }

                // copy character
                LMString[i] = charGroups[nextGroupIndex][nextCharIndex];

                // Fill the now empty slot in the charGroup array with the 
                // last character from the array
                if (lastCharIndex == 0)
                {
                    charsLeftInGroup[nextGroupIndex] = charGroups[nextGroupIndex].Length;
                }
                else
                {
                    if (lastCharIndex != nextCharIndex)
                    {
                        char temp = charGroups[nextGroupIndex][lastCharIndex];
                        charGroups[nextGroupIndex][lastCharIndex] = charGroups[nextGroupIndex][nextCharIndex];
                        charGroups[nextGroupIndex][nextCharIndex] = temp;
                    }
                    charsLeftInGroup[nextGroupIndex]--;
                }

                if (currentLeftIndex == 0)
                {
                    currentLeftIndex = leftGroupsOrder.Length - 1;
                }
                else
                {
                    // fill in the empty slot in the map
                    if (currentLeftIndex != nextLeftIndex)
                    {
                        int temp = leftGroupsOrder[currentLeftIndex];
                        leftGroupsOrder[currentLeftIndex] = leftGroupsOrder[nextLeftIndex];
                        leftGroupsOrder[nextLeftIndex] = temp;
                    }
                    currentLeftIndex--;
                }
            }
            return new string(LMString);
        }

        public static List<int>[] PopulateFeatureSetAndBitArray(string HexLMFeatureString)
        {
            int len = 0;
            byte[] bytes = HexEncoding.GetBytes(HexLMFeatureString, out len);
            if (bytes.Length != 6)
            {
                throw new ApplicationException("It is not a valid FeatureSet string");
            }
            List<int>[] bits = new List<int>[3];
            List<int> bit1 = new List<int>();
            bits[0] = bit1;
            List<int> bit2 = new List<int>();
            bits[1] = bit2;
            List<int> bit3 = new List<int>();
            bits[2] = bit3;

            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    if (ReadFeatureSetBitOfThisFeatureSets(bytes, i + 1, j))
                    {
                        bits[i].Add(j);
                    }
                }
            }
            return bits;
        }

        public static bool ReadFeatureSetBitOfThisFeatureSets(byte[] FeatureSets, int TheFeatureSetInt, int BitNumber)
        {
            bool ret = false;
            byte MaskByte = (byte)(1 << BitNumber % 8);
            byte FeatureSetByte = FeatureSets[(TheFeatureSetInt - 1) * 2 + BitNumber / 8];
            ret = (FeatureSetByte & MaskByte) > 0;
            return ret;
        }

        private static readonly int _saltLength = 4;

        public static bool ComparePasswords(byte[] storedPassword, byte[] hashedPassword)
        {
            if (storedPassword == null || hashedPassword == null || hashedPassword.Length != storedPassword.Length - _saltLength)
            {
                return false;
            }

            // Create an array for the salt.
            byte[] salt = new byte[_saltLength];

            // Copy the salt from the end of the stored password.
            for (int i = 0; i < _saltLength; i++)
            {
                salt[i] = storedPassword[hashedPassword.Length + i];
            }

            byte[] saltedPassword = CreateSaltedPassword(salt, hashedPassword);

            return CompareByteArray(storedPassword, saltedPassword);
        }

        private static byte[] CreateSaltedPassword(byte[] saltValue, byte[] unsaltedPassword)
        {
            // Create an array large enough to hold the salt and the password.
            byte[] withSalt = new byte[unsaltedPassword.Length + saltValue.Length];

            // Copy the password into this combined array.
            unsaltedPassword.CopyTo(withSalt, 0);

            // Go ahead and copy the salt value onto the end of the password.
            saltValue.CopyTo(withSalt, unsaltedPassword.Length);

            // Hash the joined salt and password.
            SHA1CryptoServiceProvider cryptoService = new SHA1CryptoServiceProvider();
            byte[] saltedValue = cryptoService.ComputeHash(withSalt);

            // Create an array to hold the hashed joined byte array and the salt.
            byte[] saltedAndHashedPassword = new byte[saltedValue.Length + saltValue.Length];

            // Copy the hashed value to the new array.
            saltedValue.CopyTo(saltedAndHashedPassword, 0);

            // Copy the salt to the new array.
            saltValue.CopyTo(saltedAndHashedPassword, saltedValue.Length);

            return saltedAndHashedPassword;
        }

        public static byte[] CreateDbPassword(byte[] unsaltedPassword)
        {
            RNGCryptoServiceProvider saltGenerator = new RNGCryptoServiceProvider();
            byte[] saltValue = new byte[_saltLength];
            saltGenerator.GetBytes(saltValue);
            return CreateSaltedPassword(saltValue, unsaltedPassword);
        }

        /// <summary>
        /// Hashes the password, salts and hashes it again, and hex-encodes the result.
        /// </summary>
        /// <param name="PassWrodToBeEncoded"></param>
        /// <returns></returns>
        public static string EncodePassword(string PassWrodToBeEncoded)
        {
            SHA1CryptoServiceProvider cryptoService = new SHA1CryptoServiceProvider();
            byte[] value = cryptoService.ComputeHash(Encoding.Unicode.GetBytes(PassWrodToBeEncoded));
            return HexEncoding.ToString(CreateDbPassword(value));
        }

        public static string DecodePassword(string PassWrodToBeDecoded)
        {
            int len = 0;
            byte[] value = HexEncoding.GetBytes(PassWrodToBeDecoded, out len); 
            return Encoding.Unicode.GetString(value);
        }
    }
}
