/*
 * Posts option-group link requests in two directions. One starts from a product's SKU path and
 * adds option-groups:link. The other starts from an option group's path and adds skus:link.
 */
using ApiIfood.Abstracts;
using ApiIfood.Requests;
using ApiIfood.Responses;
using System.Text;

namespace ApiIfood.Providers
{
    public class OptionGroupLinkProvider : API
    {
        /// <summary>
        /// The path is the skus base, then the product's external code, then option-groups:link, so
        /// the product named by externalCode is the one in the path.
        /// </summary>
        public OptionGroupLinkResponse postOptionGroupLinkWithProdutoPai(OptionGroupLinkWithPaiRequest optionGroupLink, string externalCode)
        {
            var uri = new StringBuilder(ProdutoRequest.produtoUri);
            addUriPathParameter(uri, externalCode);
            addUriPathParameter(uri, OptionGroupLinkWithPaiRequest.linkEndPoint);
            return base.requestPost<OptionGroupLinkResponse, OptionGroupLinkWithPaiRequest>(
                 uri,
                 optionGroupLink);
        }

        /// <summary>
        /// Mirror of the method above: it starts from the option-group base and adds skus:link, so
        /// the group named by externalCode is the one in the path.
        /// </summary>
        public OptionGroupLinkResponse postOptionGroupLinkWithComplementos(OptionGroupLinkComplementoRequest optionGroupLink, string externalCode)
        {
            var uri = new StringBuilder(OptionGroupRequest.optionGroupUri );
            addUriPathParameter(uri, externalCode);
            addUriPathParameter(uri, ProdutoRequest.linkEndPoint);
            return base.requestPost<OptionGroupLinkResponse, OptionGroupLinkComplementoRequest>(
                 uri,
                 optionGroupLink);
        }
    }
}
