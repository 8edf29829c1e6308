using System;
using System.Security.Cryptography;
using System.Text;

namespace Entity {
    public class Crypto {

        private static readonly byte[] Chave = Encoding.UTF8.GetBytes("Entity.Crypto#ChaveSimetrica-256");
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
