/*
 * Option group calls: create POSTs to the fixed option group URI, and update PUTs to that URI with
 * the group's external code appended. The listing reads the option groups under one SKU path of
 * the current merchant.
 */
namespace ApiIfood.Providers
{
    using ApiIfood.Requests;
    using ApiIfood.Responses;
    using System.Collections.Generic;
    using System.Text;

    public class OptionGroupProvider : API
    {
        public OptionGroupResponse postOptionGroup(OptionGroupRequest optionGroup)
        {
            var requestUri = new StringBuilder(OptionGroupRequest.optionGroupUri);

            return requestPost<OptionGroupResponse, OptionGroupRequest>(requestUri, optionGroup, null);
        }

        public OptionGroupResponse putOptionGroup(OptionGroupRequest optionGroup, string optionGroupExternalCode)
        {
            var requestUri = new StringBuilder(OptionGroupRequest.optionGroupUri);

            // The external code becomes the last path segment, giving
            // optionGroupUri/{optionGroupExternalCode}.
            addUriPathParameter(requestUri, optionGroupExternalCode);                        
            return requestPut<OptionGroupResponse, OptionGroupRequest>(requestUri, optionGroup, null);
        }

        public List<OptionGroupResponse> listOptionGroups(string codProdutoPai)
        {
            var requestUri = new StringBuilder(MerchantRequest.merchantUri);

            addUriPathParameter(requestUri, ConnectionIfoodCore.get.MerchantId.ToString());
            addUriPathParameter(requestUri, ProdutoRequest.skusEndPoint);
            // The path becomes
            // merchantUri/{merchantId}/{skusEndPoint}/{codProdutoPai}/{endPointOptionGroups}, so
            // codProdutoPai selects which SKU's groups are returned.
            addUriPathParameter(requestUri, codProdutoPai);
            addUriPathParameter(requestUri, OptionGroupRequest.endPointOptionGroups);

            return requestGetList<OptionGroupResponse>(requestUri);
        }
    }
}
