/*
 * Links and unlinks products to a category. Each method posts a CategoriaLinkRequest to the
 * category URI, followed by the category's external code and a skus link or unlink segment.
 */
using ApiIfood.Abstracts;
using ApiIfood.Requests;
using ApiIfood.Responses;
using System.Text;

namespace ApiIfood.Providers
{
    public class CategoriaLinkProvider : API
    {
        public CategoriaLinkResponse postCategoriaLink(CategoriaLinkRequest categoria, string categoryExternalCode)
        {
            var uri = new StringBuilder(CategoriaRequest.categoriaUri);
            addUriPathParameter(uri, categoryExternalCode);
            addUriPathParameter(uri, ProdutoRequest.linkEndPoint);
            return base.requestPost<CategoriaLinkResponse, CategoriaLinkRequest>(
                 uri,
                 categoria);
        }

        /// <summary>
        /// The path segment comes from ProdutoRequest, not CategoriaRequest. Using unlinkEndPoint
        /// instead of linkEndPoint is the only difference from postCategoriaLink.
        /// </summary>
        public CategoriaLinkResponse postCategoriaUnlink(CategoriaLinkRequest categoria, string categoryExternalCode)
        {
            var uri = new StringBuilder(CategoriaRequest.categoriaUri);
            addUriPathParameter(uri, categoryExternalCode);
            addUriPathParameter(uri, ProdutoRequest.unlinkEndPoint);
            return base.requestPost<CategoriaLinkResponse, CategoriaLinkRequest>(
                 uri,
                 categoria);
        }
    }
}
