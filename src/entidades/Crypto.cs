using System;
using System.Security.Cryptography;
using System.Text;

namespace Entity {
    public class Crypto {

        // The key comes from the environment (ENTITY_CRYPTO_KEY, Base64 of a 16, 24 or 32-byte AES key); each text gets
        // its own random IV, kept in front of its cipher text.
        private static byte[] Chave => Convert.FromBase64String(Environment.GetEnvironmentVariable("ENTITY_CRYPTO_KEY"));

        public static string Criptografar(string texto) {
            using (Aes aes = Aes.Create()) {
                aes.Key = Chave;
                byte[] vetor = RandomNumberGenerator.GetBytes(16);
                // Layout is the 16-byte IV followed by the CBC cipher text with PKCS7 padding.
                return Convert.ToBase64String([.. vetor, .. aes.EncryptCbc(Encoding.UTF8.GetBytes(texto), vetor)]);
            }
        }

        public static string Descriptografar(string texto) {
            byte[] dados = Convert.FromBase64String(texto);
            using (Aes aes = Aes.Create()) {
                aes.Key = Chave;
                // Splits that layout; input shorter than 16 bytes throws.
                return Encoding.UTF8.GetString(aes.DecryptCbc(dados.AsSpan(16), dados.AsSpan(0, 16)));
            }
        }
    }
}
