using System;
using System.Security.Cryptography;
using System.Text;

namespace Entity {
    public class Crypto {

        // The key comes from the environment: ENTITY_CRYPTO_KEY, Base64 of a 16, 24 or 32-byte AES key.
        private static byte[] Chave => Convert.FromBase64String(Environment.GetEnvironmentVariable("ENTITY_CRYPTO_KEY"));
        private static readonly byte[] Vetor = Encoding.UTF8.GetBytes("Entity.Crypto#IV");

        public static string Criptografar(string texto) {
            using (Aes aes = Aes.Create()) {
                aes.Key = Chave;
                return Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(texto), Vetor));
            }
        }

        public static string Descriptografar(string texto) {
            using (Aes aes = Aes.Create()) {
                aes.Key = Chave;
                return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(texto), Vetor));
            }
        }
    }
}
