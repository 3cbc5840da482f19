/*
 * Symmetric encryption helpers built on one core pair, AES_Encrypt and AES_Decrypt, which run
 * 256-bit Rijndael in CBC mode with a key and IV both derived from the supplied password bytes.
 * Each public wrapper turns its input (string, file or byte array) into bytes and replaces the
 * password with its SHA-256 hash. It then calls the core routine and hands back the result as
 * Base64, a file, a byte array, a Bitmap or an Icon. Every wrapper hashes the password the same
 * way and adds nothing, so any encrypting wrapper's output can be read by any decrypting wrapper.
 * Encrypt and Decrypt are the exception: they add and strip a random byte prefix whose length
 * comes from the hashed password. The class keeps no state between calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace AES_Function
{
    class AES
    {
        /// <summary>
        /// AES內部運算
        /// </summary>
        public static byte[] AES_Encrypt(byte[] bytesToBeEncrypted, byte[] passwordBytes)
        {
            // Returns the ciphertext, whose length is the input length rounded up to the next
            // multiple of 16, with a whole extra block when it is already a multiple: 20 bytes in
            // gives 32 out, and 16 bytes in also gives 32 out.
            byte[] encryptedBytes = null;
            // Set your salt here, change it to meet your flavor:
            // The salt bytes must be at least 8 bytes.
            byte[] saltBytes = passwordBytes;

            using (MemoryStream ms = new MemoryStream())
            {
                using (RijndaelManaged AES = new RijndaelManaged())
                {
                    // Key and block sizes must match AES_Decrypt exactly; changing either one here
                    // makes data encrypted earlier unreadable.
                    AES.KeySize = 256;
                    AES.BlockSize = 128;

                    // The password is also passed as the salt, so key and IV depend only on the
                    // password: the same password and plaintext always give the same ciphertext.
                    // Every caller in this class passes a 32-byte SHA-256 hash, which meets the
                    // 8-byte salt minimum that Rfc2898DeriveBytes enforces.
                    var key = new Rfc2898DeriveBytes(passwordBytes, saltBytes, 1000);
                    // Key and IV are consecutive slices of one derived stream, so bytes 0 to 31
                    // become the key and bytes 32 to 47 the IV. Swapping these two calls would
                    // change both values and break decryption of existing data.
                    AES.Key = key.GetBytes(AES.KeySize / 8);
                    AES.IV = key.GetBytes(AES.BlockSize / 8);

                    // Padding is left at the RijndaelManaged default, PKCS7, which AES_Decrypt
                    // relies on to strip the fill bytes from the last block.
                    AES.Mode = CipherMode.CBC;

                    using (var cs = new CryptoStream(ms, AES.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(bytesToBeEncrypted, 0, bytesToBeEncrypted.Length);
                        // Closing the CryptoStream writes the final padded block, so the
                        // MemoryStream must only be read after this. Closing also closes the
                        // MemoryStream, but ToArray still returns its contents afterwards.
                        cs.Close();
                    }
                    encryptedBytes = ms.ToArray();
                }
            }

            return encryptedBytes;
        }
        /// <summary>
        /// 解密內部運算
        /// </summary>
        public static byte[] AES_Decrypt(byte[] bytesToBeDecrypted, byte[] passwordBytes)
        {
            // Mirrors AES_Encrypt step for step. Any change to key size, block size, derivation,
            // iteration count or mode must be made in both methods together.
            byte[] decryptedBytes = null;

            // Set your salt here, change it to meet your flavor:
            // The salt bytes must be at least 8 bytes.
            byte[] saltBytes = passwordBytes;

            using (MemoryStream ms = new MemoryStream())
            {
                using (RijndaelManaged AES = new RijndaelManaged())
                {
                    AES.KeySize = 256;
                    AES.BlockSize = 128;

                    var key = new Rfc2898DeriveBytes(passwordBytes, saltBytes, 1000);
                    AES.Key = key.GetBytes(AES.KeySize / 8);
                    AES.IV = key.GetBytes(AES.BlockSize / 8);

                    AES.Mode = CipherMode.CBC;

                    using (var cs = new CryptoStream(ms, AES.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(bytesToBeDecrypted, 0, bytesToBeDecrypted.Length);
                        // The padding of the last block is checked when the stream closes, so a
                        // wrong password or damaged data normally throws a CryptographicException
                        // here rather than returning garbage.
                        cs.Close();
                    }
                    decryptedBytes = ms.ToArray();
                }
            }
            
            return decryptedBytes;
        }
        /// <summary>
        /// 製作密碼檔加密
        /// </summary>
        public static string Encrypt(string text, byte[] passwordBytes)
        {
            // The text is encoded as UTF-8, and Decrypt rebuilds it from UTF-8.
            byte[] rawText = Encoding.UTF8.GetBytes(text);
            byte[] encryptedBytes = null;
            // The password is hashed once here. That hash, not the raw bytes, is used both for the
            // prefix length and as the password for AES_Encrypt, matching what Decrypt does.
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);
            int num = GetSaltSize(passwordBytes);
            // A random prefix of num bytes, between 0 and 38, goes in front of the text, so
            // encrypting the same text twice yields different ciphertext. Decrypt works out the
            // prefix length again from the password alone, so the length is never stored.
            byte[] randombyte = GetRandomBytes(num);
            byte[] bytetoencrypte = new byte[randombyte.Length + rawText.Length];

            for (int i = 0; i < randombyte.Length; i++)
            {
                bytetoencrypte[i] = randombyte[i];
            }
            for (int i = 0; i < rawText.Length; i++)
            {
                bytetoencrypte[i + randombyte.Length] = rawText[i];
            }

            // Output is Base64 text. Passed to AES_DecryptText instead of Decrypt, it would come
            // back with the random prefix still in front of the text.
            encryptedBytes = AES_Encrypt(bytetoencrypte, passwordBytes);
            return Convert.ToBase64String(encryptedBytes);
        }
        /// <summary>
        /// 製作密碼檔解密
        /// </summary>
        public static string Decrypt(string decryptedText, byte[] passwordBytes)
        {
            // Expects the Base64 string produced by Encrypt; malformed Base64 throws
            // FormatException.
            byte[] decryptedByte = Convert.FromBase64String(decryptedText);

            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);

            byte[] rawByte = AES_Decrypt(decryptedByte, passwordBytes);

            // Recomputes the prefix length from the same hash. It must equal the value Encrypt
            // used, so both methods must hash the password identically.
            int num = GetSaltSize(passwordBytes);

            // If the decrypted data is shorter than the prefix, the size is negative and the
            // allocation throws OverflowException.
            byte[] outputByte = new byte[rawByte.Length - num];

            // Copies everything after the prefix: with num 5 and 12 decrypted bytes, bytes 5 to 11
            // become the 7-byte output.
            for (int i = num; i < rawByte.Length; i++)
            {
                outputByte[i - num] = rawByte[i];
            }

            return Encoding.UTF8.GetString(outputByte);
        }
        /// <summary>
        /// 製作密碼檔給予不同的Salt 來混淆
        /// </summary>
        public static int GetSaltSize(byte[] passwordBytes)
        {
            // Derives a small number from the password. Two PBKDF2 bytes (password doubling as
            // salt, 1000 rounds) are written as decimal numbers, joined, and their digits summed:
            // bytes 12 and 200 give "12200" and a sum of 5. The result runs from 0 (both bytes
            // zero) to 38 (both 199), and the same input always gives the same value.
            var num = new Rfc2898DeriveBytes(passwordBytes, passwordBytes, 1000);
            var NumberArray = num.GetBytes(2);
            StringBuilder Number = new StringBuilder();
            for (int i = 0; i < NumberArray.Length; i++)
            {
                // Convert.ToInt32 widens the byte so ToString gives its decimal form, e.g. 200
                // becomes "200".
                Number.Append(Convert.ToInt32(NumberArray[i]).ToString());
            }
            int sum = 0;
            string Numbertemp = Number.ToString();
            foreach (char a in Numbertemp)
            {
                // Each char is a decimal digit produced by the previous loop, so parsing it cannot
                // fail.
                int digit = Convert.ToInt32(a.ToString());
                sum = sum + digit;
            }
            return sum;
        }
        /// <summary>
        /// 製作密碼檔裡給Salt使用
        /// </summary>
        public static byte[] GetRandomBytes(int length)
        {
            var random = new byte[length];
            // Fills the buffer from the cryptographic random generator. A length of 0 gives an
            // empty array, and a negative length throws when allocating.
            RandomNumberGenerator.Create().GetBytes(random);

            return random;
        }
        /// <summary>
        /// 外部給予自行定義的密碼進行加密
        /// </summary>
        public static string AES_EncryptText(string input, string password)
        {
            //轉成Byte[]
            byte[] vm_bBytesToBeEncrypted = System.Text.Encoding.UTF8.GetBytes(input);
            // Uses the same scheme as the file and byte wrappers below: UTF-8 password, SHA-256,
            // then AES_Encrypt, with the ciphertext returned as Base64.
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            //Hash 效果不如Salt
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);
            //開始加密
            byte[] vm_bBytesEncrypted = AES_Encrypt(vm_bBytesToBeEncrypted, passwordBytes);
            //轉成base64
            string vm_sResult = Convert.ToBase64String(vm_bBytesEncrypted);
            return vm_sResult;
        }
        /// <summary>
        /// 解密
        /// </summary>
        public static string AES_DecryptText(string input, string password)
        {
            //轉成bytes
            byte[] vm_bBytesToBeDecrypted = Convert.FromBase64String(input);
            // Reverses AES_EncryptText: Base64 decode, the same password hashing, decrypt, then
            // UTF-8 decode.
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            //Hash 效果不如Salt
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);
            //開始解密
            byte[] vm_bBytesDecrypted = AES_Decrypt(vm_bBytesToBeDecrypted, passwordBytes);
            //轉回utf8 格式的txt
            string vm_sResult = System.Text.Encoding.UTF8.GetString(vm_bBytesDecrypted);
            return vm_sResult;
        }
        /// <summary>
        /// 給予路徑之檔案加密並另存新檔
        /// </summary>
        public static void AES_EncryptFileToFile(string inputFilePath, string password, string outputFilePath)
        {
            // Reads the whole file into memory at once. File.WriteAllBytes overwrites the output
            // file if it exists.
            byte[] vm_bBytesToBeEncrypted = File.ReadAllBytes(inputFilePath);
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);

            byte[] bytesEncrypted = AES_Encrypt(vm_bBytesToBeEncrypted, passwordBytes);
            File.WriteAllBytes(outputFilePath, bytesEncrypted);
        }
        /// <summary>
        /// 給予路徑之檔案解密並另存新檔
        /// </summary>
        public static void AES_DecryptFileToFile(string inputFilePath, string password, string outputFilePath)
        {
            // Decrypts files written by AES_EncryptFileToFile, AES_EncryptByteToFile or
            // AES_EncryptStrToFile with the same password, since all of them use identical hashing
            // and add no prefix.
            byte[] vm_bBytesToBeDecrypted = File.ReadAllBytes(inputFilePath);
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);

            byte[] bytesDecrypted = AES_Decrypt(vm_bBytesToBeDecrypted, passwordBytes);
            File.WriteAllBytes(outputFilePath, bytesDecrypted);
        }
        /// <summary>
        /// 給予路徑之檔案加密回傳byte[]
        /// </summary>
        public static byte[] AES_EncryptFileToByte(string inputFilePath, string password)
        {
            // Returns the raw ciphertext bytes, not Base64.
            byte[] vm_bBytesToBeEncrypted = File.ReadAllBytes(inputFilePath);
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);

            byte[] bytesEncrypted = AES_Encrypt(vm_bBytesToBeEncrypted, passwordBytes);
            return bytesEncrypted;
        }
        /// <summary>
        /// 給予路徑之檔案解密回傳byte[]
        /// </summary>
        public static byte[] AES_DecryptFileToByte(string inputFilePath, string password)
        {
            byte[] vm_bBytesToBeDecrypted = File.ReadAllBytes(inputFilePath);
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);

            byte[] bytesDecrypted = AES_Decrypt(vm_bBytesToBeDecrypted, passwordBytes);
            return bytesDecrypted;
        }
        /// <summary>
        /// 輸入byte資料加密檔案輸出
        /// </summary>
        public static void AES_EncryptByteToFile(byte[] bytesToBeEncrypted, string password, string outputFilePath)
        {
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);

            byte[] bytesEncrypted = AES_Encrypt(bytesToBeEncrypted, passwordBytes);
            File.WriteAllBytes(outputFilePath, bytesEncrypted);
        }
        /// <summary>
        /// 輸入byte資料解密檔案輸出
        /// </summary>
        public static void AES_DecryptByteToFile(byte[] bytesToBeDecrypted, string password, string outputFilePath)
        {
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);

            byte[] bytesDecrypted = AES_Decrypt(bytesToBeDecrypted, passwordBytes);
            File.WriteAllBytes(outputFilePath, bytesDecrypted);
        }
        /// <summary>
        /// 輸入byte資料並且加密回傳byte[]
        /// </summary>
        public static byte[] AES_EncryptByteToByte(byte[] bytesToBeEncrypted, string password)
        {
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);

            byte[] bytesEncrypted = AES_Encrypt(bytesToBeEncrypted, passwordBytes);
            return bytesEncrypted;
        }
        /// <summary>
        /// 輸入byte資料並且解密回傳byte[]
        /// </summary>
        public static byte[] AES_DecryptByteToByte(byte[] bytesToBeDecrypted, string password)
        {
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);

            byte[] bytesDecrypted = AES_Decrypt(bytesToBeDecrypted, passwordBytes);
            return bytesDecrypted;
        }
        /// <summary>
        /// byte[]轉Bitmap
        /// </summary>
        public static Bitmap ByteToBitmap(byte[] blob)
        {
            MemoryStream mStream = new MemoryStream();
            // Copies the blob into a growable MemoryStream. Position must then be reset to 0, or
            // the Bitmap decoder would start reading at the end. Bytes that are not a supported
            // image format make the Bitmap constructor throw ArgumentException.
            mStream.Write(blob, 0, blob.Length);
            mStream.Position = 0;

            // A Bitmap made from a stream keeps reading that stream, so a copy is returned before it closes.
            Bitmap bm = new Bitmap(new Bitmap(mStream, false));

            mStream.Dispose();
            return bm;
        }
        /// <summary>
        /// 加密byte[] 輸出Bitmap
        /// </summary>
        public static Bitmap AES_DecryptByteToBitmap(byte[] bytesToBeDecrypted, string password)
        {
            // Decrypts first and then decodes as an image, so a wrong password normally throws
            // from AES_Decrypt before any decoding starts.
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);
            byte[] bytesDecrypted = AES_Decrypt(bytesToBeDecrypted, passwordBytes);
            Bitmap outBitmap = ByteToBitmap(bytesDecrypted);
            return outBitmap;
        }
        /// <summary>
        /// 加密檔案路徑輸出Bitmap
        /// </summary>
        public static Bitmap AES_DecryptFileToBitmap(string inputFilePath, string password)
        {
            byte[] bytesToBeDecrypted = File.ReadAllBytes(inputFilePath);
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);
            byte[] bytesDecrypted = AES_Decrypt(bytesToBeDecrypted, passwordBytes);

            Bitmap outBitmap = ByteToBitmap(bytesDecrypted);
            return outBitmap;
        }
        /// <summary>
        /// Icon轉byte[]
        /// </summary>
        public static byte[] IconToBytes(Icon icon)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Icon.Save writes the icon data into the buffer, whose bytes are returned;
                // BytesToIcon reads the same form back.
                icon.Save(ms);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// byte[]轉Icon
        /// </summary>
        public static Icon BytesToIcon(byte[] bytes)
        {
            // The bytes must be icon data such as IconToBytes produces; the stream is disposed
            // when the method returns.
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                return new Icon(ms);
            }
        }
        /// <summary>
        /// 加密byte[]轉Icon
        /// </summary>
        public static Icon AES_DecryptByteToIcon(byte[] bytesToBeDecrypted, string password)
        {
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);
            byte[] bytesDecrypted = AES_Decrypt(bytesToBeDecrypted, passwordBytes);
            Icon outIcon = BytesToIcon(bytesDecrypted);
            return outIcon;
        }
        /// <summary>
        /// 加密檔案路徑轉Icon
        /// </summary>
        public static Icon AES_DecryptFileToIcon(string inputFilePath, string password)
        {
            byte[] bytesToBeDecrypted = File.ReadAllBytes(inputFilePath);
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);
            byte[] bytesDecrypted = AES_Decrypt(bytesToBeDecrypted, passwordBytes);

            Icon outIcon = BytesToIcon(bytesDecrypted);
            return outIcon;
        }
        //加密檔案路徑轉string utf8格式的txt
        public static string AES_DecryptFileToStr(string inputFilePath, string password)
        {
            // Pairs with AES_EncryptStrToFile: decrypts the whole file and decodes the result as
            // UTF-8.
            byte[] bytesToBeDecrypted = File.ReadAllBytes(inputFilePath);
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);
            byte[] bytesDecrypted = AES_Decrypt(bytesToBeDecrypted, passwordBytes);
            string vm_sResult = System.Text.Encoding.UTF8.GetString(bytesDecrypted);
            return vm_sResult;
        }
        //輸入string utf8格式的txt 輸出為加密utf8格式的txt檔案
        public static void AES_EncryptStrToFile(string vm_sText, string password, string outputFilePath)
        {
            // Writes raw ciphertext bytes, not text; AES_DecryptFileToStr reads them back.
            byte[] vm_bBytesToBeEncrypted = System.Text.Encoding.UTF8.GetBytes(vm_sText);//轉bytes
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);
            byte[] bytesEncrypted = AES_Encrypt(vm_bBytesToBeEncrypted, passwordBytes);
            File.WriteAllBytes(outputFilePath, bytesEncrypted);//加密產生檔案
        }
        //將string 依換行分割成string []
        public static string[] m_F_s_FileStrToStrArr(string vm_sStr)
        {
            // Splits only on CRLF, so a lone LF stays inside a line. A trailing CRLF yields an
            // empty last element: "a\r\nb\r\n" gives "a", "b" and "".
            string[] lines = System.Text.RegularExpressions.Regex.Split(vm_sStr, "\r\n");
            return lines;
        }
    }
}
