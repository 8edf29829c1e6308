/*
 * A product's price in one price table, starting with an empty table id and zero.
 */
using System;

namespace Entity {
    public class ProdutoPreco {
        public Guid TabelaPreco__Ide { get; set; }
        public decimal Preco { get; set; }

        public ProdutoPreco() {
            this.TabelaPreco__Ide = Guid.Empty;
            this.Preco = 0M;
        }
    }
}
