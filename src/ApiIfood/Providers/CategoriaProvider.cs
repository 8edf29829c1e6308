/*
 * Category calls built on the inherited API helpers. Create and update POST or PUT the request
 * object to the fixed category URI. The two reads build merchant-scoped paths from
 * MerchantRequest.merchantUri plus the merchant id held by ConnectionIfoodCore.get. Each method
 * starts a new StringBuilder, so appended path segments never carry over between calls.
 */
namespace ApiIfood.Providers
{
    using ApiIfood.Requests;
    using ApiIfood.Responses;
    using System.Collections.Generic;
    using System.Text;

    public class CategoriaProvider : API
    {
        public CategoriaResponse postCategoria(CategoriaRequest categoria)
        {
            var requestUri = new StringBuilder(CategoriaRequest.categoriaUri);            

            return requestPost<CategoriaResponse, CategoriaRequest>(requestUri, categoria, null);
        }

        public CategoriaResponse putCategoria(CategoriaRequest categoria)
        {
            var requestUri = new StringBuilder(CategoriaRequest.categoriaUri);

            return requestPut<CategoriaResponse, CategoriaRequest>(requestUri, categoria, null);
        }

        public List<CategoriaResponse> listCategoria()
        {
            var requestUri = new StringBuilder(MerchantRequest.merchantUri);
            addUriPathParameter(requestUri, ConnectionIfoodCore.get.MerchantId.ToString());
            addUriPathParameter(requestUri, "menus/categories");

            return requestGetList<CategoriaResponse>(requestUri);
        }

        public CategoriaResponse listItensByCategoria(string categoryIde)
        {
            var requestUri = new StringBuilder(MerchantRequest.merchantUri);
            addUriPathParameter(requestUri, ConnectionIfoodCore.get.MerchantId.ToString());
            addUriPathParameter(requestUri, "menus/categories");
            // Appends the category id as the last segment, giving
            // merchantUri/{merchantId}/menus/categories/{categoryIde}; a null categoryIde throws
            // on ToString.
            addUriPathParameter(requestUri, categoryIde.ToString());            

            return requestGet<CategoriaResponse, CategoriaRequest>(requestUri, null);
        }
    }
}
