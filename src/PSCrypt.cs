/*
 * Encrypts strings with AES using a key and IV derived only from the password and MainForm.SALT,
 * so equal text and password always give equal Base64 ciphertext and callers can compare
 * ciphertexts. EncryptBytes and DecryptBytes adapt that text to fixed-length, '\0'-padded ASCII
 * record fields. Passwords are hashed separately with PBKDF2 into "salt:hash" text. VerifyPassword
 * tells that form apart from INIT_KEY ciphertext by the colon.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace sohomyno
{
    /// <summary>
    /// 文字列の暗号化、復号化（AES、Base64）
    /// 同じ文字列とパスワードからは同じ暗号文字列になる（暗号文字列どうしを比較するため）
    /// </summary>
    public static class PSCrypt
    {
        /// <summary>
        /// 文字列を暗号化する
        /// </summary>
        /// <param name="text">暗号化する文字列</param>
        /// <param name="password">パスワード</param>
        /// <returns>暗号化された文字列（Base64）</returns>
        public static string EncryptString(string text, string password)
        {
            byte[] bText = Encoding.UTF8.GetBytes(text);
            using (Aes aes = CreateAes(password))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                // Aes defaults to CBC with PKCS7 padding, so the output is a multiple of 16 bytes:
                // a 12-digit My Number becomes 16 bytes, or 24 Base64 characters. A 128-character
                // field holds 96 bytes, enough for 95 UTF-8 bytes, such as 31 three-byte Japanese
                // characters.
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bText, 0, bText.Length));
            }
        }

        /// <summary>
        /// 暗号化された文字列を復号化する（パスワードが違う場合は例外）
        /// </summary>
        /// <param name="text">暗号化された文字列（Base64）</param>
        /// <param name="password">パスワード</param>
        /// <returns>復号化された文字列</returns>
        public static string DecryptString(string text, string password)
        {
            byte[] bCipher = Convert.FromBase64String(text);
            using (Aes aes = CreateAes(password))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                // The throwing UTF8Encoding raises an exception on invalid bytes instead of
                // substituting characters.
                return new UTF8Encoding(false, true).GetString(decryptor.TransformFinalBlock(bCipher, 0, bCipher.Length));
            }
        }

        /// <summary>
        /// 文字列を暗号化し、レコードの固定長のバイト配列にする（'\0' 埋め）
        /// </summary>
        public static byte[] EncryptBytes(string text, string password, int length)
        {
            // PadRight never shortens, so ciphertext longer than length gives an array longer than
            // length.
            return Encoding.ASCII.GetBytes(EncryptString(text, password).PadRight(length, '\0'));
        }

        /// <summary>
        /// レコードの固定長のバイト配列を復号化する
        /// </summary>
        public static string DecryptBytes(byte[] data, string password)
        {
            // Base64 never contains '\0', so trimming removes only the padding.
            return DecryptString(Encoding.ASCII.GetString(data).TrimEnd('\0'), password);
        }

        /// <summary>
        /// パスワードをソルト付きのハッシュ値にする（PBKDF2、"ソルト:ハッシュ値" の Base64）
        /// </summary>
        public static string HashPassword(string password)
        {
            // A new random 16-byte salt on each call makes two hashes of one password differ, so
            // verification must reuse the stored salt.
            byte[] bSalt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bSalt);
            }
            return HashPassword(password, bSalt);
        }

        /// <summary>
        /// パスワードが保存されたハッシュ値と一致するか確認する
        /// （以前の版が INIT_KEY で暗号化して保存したパスワードとも比較できる）
        /// </summary>
        public static bool VerifyPassword(string password, string hashed)
        {
            if (!IsHashedPassword(hashed))
            {
                return EncryptString(password, MainForm.INIT_KEY) == hashed;
            }
            // Recomputes the hash with the salt stored before the colon and compares the whole
            // "salt:hash" strings.
            return HashPassword(password, Convert.FromBase64String(hashed.Substring(0, hashed.IndexOf(':')))) == hashed;
        }

        /// <summary>
        /// 保存されたパスワードがハッシュ値か（以前の版の暗号文字列でないか）を返す
        /// </summary>
        public static bool IsHashedPassword(string stored)
        {
            // Base64 never contains ':', so ciphertext has no colon and hash text always has one.
            return stored.IndexOf(':') >= 0;
        }

        private static string HashPassword(string password, byte[] salt)
        {
            // 10000 SHA-256 iterations producing 32 bytes; a 16-byte salt gives 24 Base64
            // characters and the hash 44, so the result is 69 characters.
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, 10000, HashAlgorithmName.SHA256))
            {
                return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(pbkdf2.GetBytes(32));
            }
        }

        /// <summary>
        /// パスワードとSALTから鍵と初期化ベクトルを作る
        /// （SALT は6バイトのため Rfc2898DeriveBytes は使わず SHA-256 で求める）
        /// </summary>
        private static Aes CreateAes(string password)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha256 = SHA256.Create())
            {
                // The key is SHA-256 of password+SALT (32 bytes, so AES-256). The IV is the first
                // 16 bytes of SHA-256 of SALT+password. Both are fixed for a given password, which
                // is what makes encryption repeatable.
                aes.Key = sha256.ComputeHash(Encoding.UTF8.GetBytes(password + MainForm.SALT));
                byte[] bIV = new byte[16];
                Array.Copy(sha256.ComputeHash(Encoding.UTF8.GetBytes(MainForm.SALT + password)), bIV, 16);
                aes.IV = bIV;
            }
            return aes;
        }
    }
}
