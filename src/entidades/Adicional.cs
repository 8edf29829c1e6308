/*
 * Pairs two Produto members, ProdutoAdicional and Produto, under a code. Both start as new empty
 * Produto objects and the code as empty.
 */
namespace Entity {
    public class Adicional {
        public string Adicional__Codigo { get; set; }
        public Produto ProdutoAdicional { get; set; }
        public Produto Produto { get; set; }

        public Adicional() {
            this.Adicional__Codigo = string.Empty;
            this.ProdutoAdicional = new Produto();
            this.Produto = new Produto();
        }
    }
}
