/*
 * Holds one polled event: Guid id, code, full code, order id as a string and creation time. These
 * match the stub's Event fields, and each starts empty, Guid.Empty or at Tool's default date.
 */
using System;
using Util;

namespace ApiIfood.Responses
{
    public class PollingResponse : BaseResponse
    {
        public Guid id { get; set; }
        public string code { get; set; }
        public string fullCode { get; set; }
        public string orderId { get; set; }
        public DateTime createdAt { get; set; }

        public PollingResponse()
        {
            id = Guid.Empty;
            code = fullCode = orderId = string.Empty;
            createdAt = Tool.getDefaultDateTime();
        }
    }
}
