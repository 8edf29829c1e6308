/*
 * ProdutoRequest calls. Create and update send the product as multipart form data whose JSON part
 * is named by KEY_VALUE, and update can also add the photo bytes as a file part. The status change
 * PATCHes the product object directly to a merchant-scoped skus path. The multipart calls pass
 * null as the entity and the prepared content as the third argument, whereas the status call does
 * the reverse.
 */
namespace ApiIfood.Providers
{
    using ApiIfood.Enums;
    using ApiIfood.Requests;
    using ApiIfood.Responses;
    using Newtonsoft.Json;
    using System.Net.Http;
    using System.Text;
    using Util.Extensions;

    public class ProdutoProvider : API
    {
        /// <summary>
        /// Form part names: the serialized product travels in the part named KEY_VALUE and the
        /// image in the part named FILE_VALUE.
        /// </summary>
        public const string KEY_VALUE = "sku";
        public const string FILE_VALUE = "file";

        public ProdutoResponse postProduto(ProdutoRequest produto)
        {
            var requestUri = new StringBuilder(ProdutoRequest.produtoUri);

            var content = new MultipartFormDataContent();

            content.Add(new StringContent(JsonConvert.SerializeObject(produto), Encoding.UTF8, CONTENT_TYPE.APPLICATION_JSON.toStringDescription()), KEY_VALUE);

            return requestPost<ProdutoResponse, ProdutoRequest>(requestUri, null, content);
        }

        public ProdutoResponse patchProduto(ProdutoRequest produto, string codigoProduto)
        {

            var requestUri = new StringBuilder(ProdutoRequest.produtoUri);

            addUriPathParameter(requestUri, codigoProduto);            

            var content = new MultipartFormDataContent();
            content.Add(new StringContent(JsonConvert.SerializeObject(produto), Encoding.UTF8, CONTENT_TYPE.APPLICATION_JSON.toStringDescription()), KEY_VALUE);

            // The photo part is added only when foto.Ide is non-empty, with the file name
            // Produto_Cod_{codigoProduto}.png; a null foto throws here.
            if (produto.foto.Ide.isNotEmpty())
                content.Add(new ByteArrayContent(produto.foto.Imagem), FILE_VALUE, $"Produto_Cod_{codigoProduto}.png");

            return requestPatch<ProdutoResponse, ProdutoRequest>(requestUri, null, content);
        }

        public ProdutoResponse patchStatusProduto(ProdutoRequest produto, string codigoProduto)
        {
            var requestUri = new StringBuilder(MerchantRequest.merchantUri);

            addUriPathParameter(requestUri, ConnectionIfoodCore.get.MerchantId.ToString());
            addUriPathParameter(requestUri, ProdutoRequest.skusEndPoint);
            addUriPathParameter(requestUri, codigoProduto);

            return requestPatch<ProdutoResponse, ProdutoRequest>(requestUri, produto, null);
        }
    }
}
