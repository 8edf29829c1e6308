/*
 * Drives the catalogue providers for categories, products, option groups and their links through
 * create, update, list, link and unlink round trips. The constructor signs in and sets a new
 * default price table id. PostProduto prices each product against that id and checks the price
 * comes back on the created sku. Every record uses a new Guid-based code, so one test's records
 * never clash with another's, and the category test alone re-posts a code on purpose to see it
 * refused.
 */
using ApiIfood.Providers;
using ApiIfood.Requests;
using Entity;
using System;
using Util.Exceptions;
using Xunit;

namespace ApiIfood.Tests
{
    public class CatalogueTests
    {
        /// <summary>
        /// xUnit builds a new instance for each [Fact], so this sign-in and a new default price
        /// table id happen before every test.
        /// </summary>
        public CatalogueTests()
        {
            StandIn.SignIn();
            ConnectionIfoodCore.get.TabelaPrecoPadrao__Ide = Guid.NewGuid();
        }

        private static Produto PostProduto(decimal preco)
        {
            // Codigo is a new 32-digit hex Guid on each call; later asserts find the sku by this
            // value as its externalCode.
            var produto = new Produto { Codigo = Guid.NewGuid().ToString("N"), Nome = "Pizza", SincronizarIfood = (int)Produto.SINCRONIZAR_IFOOD.Sim };
            produto.Precos.Add(new ProdutoPreco { TabelaPreco__Ide = ConnectionIfoodCore.get.TabelaPrecoPadrao__Ide, Preco = preco });
            var created = new ProdutoProvider().postProduto(new ProdutoRequest().createRequestForInsert(produto));
            // One tuple assert checks that the sku's price equals the given price and that it was
            // created AVAILABLE.
            Assert.Equal((preco, "AVAILABLE"), (created.price.value, created.availability));
            // Returns the entity, not the response, so callers can change it and send update or
            // link requests built from it.
            return produto;
        }

        [Fact]
        public void CategoryCreatedUpdatedListedAndRefusedTwice()
        {
            var provider = new CategoriaProvider();
            var classificacao = new Classificacao_Mercadologica { Ide = Guid.NewGuid(), Nome = "Bebidas" };

            var created = provider.postCategoria(new CategoriaRequest().createRequestForInsert(classificacao));
            Assert.NotEmpty(created.id);
            // The category's externalCode is expected to be the Classificacao_Mercadologica Ide as
            // a string.
            Assert.Equal(classificacao.Ide.ToString(), created.externalCode);

            classificacao.Nome = "Bebidas geladas";
            // Setting INATIVO is expected to come back as availability UNAVAILABLE in the listing
            // below.
            classificacao.Status = (int)Util.Enumerators.Registro.Status.INATIVO;
            provider.putCategoria(new CategoriaRequest().createRequestForUpdate(classificacao));
            // Assert.Single with a predicate fails if the code is listed twice as well as if it is
            // missing.
            var listed = Assert.Single(provider.listCategoria(), c => c.externalCode == created.externalCode);
            Assert.Equal(("Bebidas geladas", "UNAVAILABLE"), (listed.name, listed.availability));

            // Posting the same Ide again means the same externalCode, which must be refused with
            // ExceptionFP.
            Assert.Throws<ExceptionFP>(() => provider.postCategoria(new CategoriaRequest().createRequestForInsert(classificacao)));
        }

        [Fact]
        public void ProductCreatedWithPriceUpdatedWithPhotoAndStatus()
        {
            var provider = new ProdutoProvider();
            var produto = PostProduto(42.5M);

            produto.Nome = "Pizza grande";
            produto.FotoPrincipal = new Foto { Ide = Guid.NewGuid(), Imagem = new byte[] { 137, 80, 78, 71 } };
            var updated = provider.patchProduto(new ProdutoRequest().createRequestForUpdate(produto), produto.Codigo);
            // The expected image name is built from the product code with a .png suffix.
            Assert.Equal(("Pizza grande", "Produto_Cod_" + produto.Codigo + ".png"), (updated.name, updated.image));

            var status = provider.patchStatusProduto(new ProdutoRequest().createRequestForAvailabilityUpdate("UNAVAILABLE"), produto.Codigo);
            Assert.Equal("UNAVAILABLE", status.status);
        }

        [Fact]
        public void OptionGroupCreatedAndUpdated()
        {
            var provider = new OptionGroupProvider();
            var classificacao = new Classificacao_Mercadologica { Ide = Guid.NewGuid(), Nome = "Bordas" };

            // The second argument is the maxQuantity the group is created with, here 1.
            var created = provider.postOptionGroup(new OptionGroupRequest().createRequestForInsert(classificacao, 1));
            Assert.Equal((classificacao.Ide.ToString(), "Bordas", 1), (created.externalCode, created.name, created.maxQuantity));

            classificacao.Nome = "Bordas recheadas";
            // The update is addressed by the Ide string, which became the group's externalCode at
            // creation.
            var updated = provider.putOptionGroup(new OptionGroupRequest().createRequestForUpdate(classificacao, 2), classificacao.Ide.ToString());
            Assert.Equal(("Bordas recheadas", 2), (updated.name, updated.maxQuantity));
        }

        [Fact]
        public void ProductLinksToCategoryAndOptionGroupWithComplement()
        {
            var categoria = new Classificacao_Mercadologica { Ide = Guid.NewGuid(), Nome = "Pizzas" };
            var categoriaCode = new CategoriaProvider().postCategoria(new CategoriaRequest().createRequestForInsert(categoria)).externalCode;
            var pai = PostProduto(30M);
            var linkProvider = new CategoriaLinkProvider();

            linkProvider.postCategoriaLink(new CategoriaLinkRequest().createLinkRequest(pai), categoriaCode);
            Assert.Contains(new CategoriaProvider().listItensByCategoria(categoriaCode).skus, s => s.externalCode == pai.Codigo);
            linkProvider.postCategoriaUnlink(new CategoriaLinkRequest().createUnlinkRequest(pai), categoriaCode);
            // The category is new, so after the unlink its sku list must be empty, not just free
            // of this product.
            Assert.Empty(new CategoriaProvider().listItensByCategoria(categoriaCode).skus);

            var complemento = PostProduto(5M);
            // The complement's own classification becomes the option group, so its name Bordas and
            // the parent's Adicional_Max of 2 are what the final asserts expect.
            complemento.Classificacao_Mercadologica = new Classificacao_Mercadologica { Ide = Guid.NewGuid(), Nome = "Bordas" };
            pai.Adicional_Max = 2;
            var adicional = new Adicional { Adicional__Codigo = complemento.Codigo, ProdutoAdicional = complemento, Produto = pai };
            new OptionGroupProvider().postOptionGroup(new OptionGroupRequest().createRequestForInsert(complemento.Classificacao_Mercadologica, pai.Adicional_Max));

            var optionGroupLink = new OptionGroupLinkWithPaiRequest().createRequest(adicional);
            // The group is linked to the parent product first; the complement is then linked to
            // that group, addressed by the link request's externalCode.
            new OptionGroupLinkProvider().postOptionGroupLinkWithProdutoPai(optionGroupLink, pai.Codigo);
            new OptionGroupLinkProvider().postOptionGroupLinkWithComplementos(new OptionGroupLinkComplementoRequest().createRequest(adicional), optionGroupLink.externalCode);

            var optionGroup = Assert.Single(new OptionGroupProvider().listOptionGroups(pai.Codigo));
            Assert.Equal(("Bordas", 2), (optionGroup.name, optionGroup.maxQuantity));
            Assert.Equal(complemento.Codigo, Assert.Single(optionGroup.skus).externalCode);
        }
    }
}
