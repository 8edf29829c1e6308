/*
 * Holds eight address strings, Cep through Uf. All are set empty in one chained assignment, so
 * none is null on a new instance.
 */
namespace Entity {
    public class EnderecoPessoa {
        public string Cep { get; set; }
        public string Numero { get; set; }
        public string Logradouro { get; set; }
        public string Complemento { get; set; }
        public string PontoReferencia { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string Uf { get; set; }

        public EnderecoPessoa() {
            this.Cep = this.Numero = this.Logradouro = this.Complemento = this.PontoReferencia = this.Bairro = this.Cidade = this.Uf = string.Empty;
        }
    }
}
