/*
 * Holds one merchant record whose fields cover three shapes: a list entry (id, name,
 * corporateName), a status entry (operation, salesChannel, available, state, message, validations)
 * and an interruption (description, start, end). The constructor fills every member, so fields
 * that a reply lacks stay empty, false, Guid.Empty or Tool's default date, and message is never
 * null from the start.
 */
using ApiIfood.Responses.Merchant;
using System;
using System.Collections.Generic;
using Util;

namespace ApiIfood.Responses
{
    public class MerchantResponse : BaseResponse
    {
        public Guid id { get; set; }
        public string name { get; set; }
        public string corporateName { get; set; }
        public string operation { get; set; }
        public string salesChannel { get; set; }
        public bool available { get; set; }
        public string state { get; set; }
        public MerchantMessage message { get; set; }
        public List<MerchantValidation> validations { get; set; }
        public string description { get; set; }
        public DateTime start { get; set; }
        public DateTime end { get; set; }

        public MerchantResponse()
        {
            id = Guid.Empty;
            name = corporateName = operation = salesChannel = state = description = string.Empty;
            available = false;
            message = new MerchantMessage();
            validations = new List<MerchantValidation>();
            start = end = Tool.getDefaultDateTime();
        }
    }
}
