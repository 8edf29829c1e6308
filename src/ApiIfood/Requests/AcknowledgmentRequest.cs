/*
 * Wraps event ids for the events acknowledgment endpoint, whose URI is held in ackUri.
 */
using ApiIfood.Abstracts;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ApiIfood.Requests
{
    [JsonObject(MemberSerialization.OptOut)]
    public class AcknowledgmentRequest : ModelBaseIfood
    {
        public static string ackUri = API.NewUrl + "order/" + VERSAO_1 + "events/acknowledgment";
        public Guid id { get; set; }

        /// <summary>
        /// Produces one object per id, keeping input order and duplicates; an empty list gives an
        /// empty list. The instance it is called on is not used.
        /// </summary>
        public List<AcknowledgmentRequest> createRequest(List<Guid> listIdIfood)
        {
            var ack = new List<AcknowledgmentRequest>();
            foreach(var id in listIdIfood)
            {
                ack.Add(new AcknowledgmentRequest { id = id });
            }
            return ack;
        }
    }
}
