/*
 * Reads an order and moves its status forward by calling the v1 orders endpoint with the order id
 * as a path segment. The three post methods add a confirm, dispatch or readyToPickup segment after
 * the id and send no body.
 */
using ApiIfood.Abstracts;
using ApiIfood.Requests;
using ApiIfood.Responses;
using System.Text;

namespace ApiIfood.Providers
{
    public class OrderProvider : API
    {
        public OrderResponse get(string correlationId)
        {
            var uri = new StringBuilder(OrderRequest.orderUriv1);
            addUriPathParameter(uri, correlationId);
            // The request object is passed as null because the GET carries only the path.
            return requestGet<OrderResponse, OrderRequest>(
                uri,
                null);
        }

        public OrderResponse postConfirmation(string correlationId)
        {
            var uri = new StringBuilder(OrderRequest.orderUriv1);
            addUriPathParameter(uri, correlationId);
            addUriPathParameter(uri, OrderRequest.confirmUri);
            return requestPost<OrderResponse, OrderRequest>(
                uri);
        }

        public OrderResponse postDispatch(string correlationId)
        {
            var uri = new StringBuilder(OrderRequest.orderUriv1);
            addUriPathParameter(uri, correlationId);
            addUriPathParameter(uri, OrderRequest.dispatchUri);
            return requestPost<OrderResponse, OrderRequest>(
                uri);
        }

        /// <summary>
        /// Despite the method name, the segment sent is readyToPickup.
        /// </summary>
        public OrderResponse postReadyToDeliver(string correlationId)
        {
            var uri = new StringBuilder(OrderRequest.orderUriv1);
            addUriPathParameter(uri, correlationId);
            addUriPathParameter(uri, OrderRequest.readyToPickup);
            return requestPost<OrderResponse, OrderRequest>(
                uri);
        }
    }
}
