/*
 * Holds a product: code, name, notes, a list of ProdutoPreco, status, a sync flag, an add-on flag
 * and maximum, main photo and classification. The constructor sets strings empty, numbers 0,
 * Adicional false, Precos empty, and photo and classification to new objects.
 */
using System.Collections.Generic;

namespace Entity {
    public class Produto {

        /// <summary>
        /// By declaration order, Nao is 0 and Sim is 1. SincronizarIfood is a plain int, so the
        /// constructor's 0 reads as Nao, and other numbers are not rejected here.
        /// </summary>
        public enum SINCRONIZAR_IFOOD {
            Nao,
            Sim
        }

        public string Codigo { get; set; }
        public string Nome { get; set; }
        public string Obs { get; set; }
        public List<ProdutoPreco> Precos { get; set; }
        public int Status { get; set; }
        public int SincronizarIfood { get; set; }
        public bool Adicional { get; set; }
        public Foto FotoPrincipal { get; set; }
        public Classificacao_Mercadologica Classificacao_Mercadologica { get; set; }
        public int Adicional_Max { get; set; }

        public Produto() {
            this.Codigo = this.Nome = this.Obs = string.Empty;
            this.Precos = new List<ProdutoPreco>();
            this.Status = this.SincronizarIfood = this.Adicional_Max = 0;
            this.Adicional = false;
            this.FotoPrincipal = new Foto();
            this.Classificacao_Mercadologica = new Classificacao_Mercadologica();
        }
    }
}
