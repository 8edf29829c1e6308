/*
 * Adds a document number and a phone to the base customer fields. The phone starts as a new
 * OrderPhone.
 */
using ApiIfood.Abstracts;

namespace ApiIfood.Responses.Order
{
    public class OrderCustomer : ModelBaseCustomer
    {
        public string documentNumber { get; set; }
        public OrderPhone phone { get; set; }

        public OrderCustomer()
        {
            documentNumber = string.Empty;
            phone = new OrderPhone();
        }
    }
}
