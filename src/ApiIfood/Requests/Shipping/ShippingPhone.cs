/*
 * Splits a customer phone string into country code, area code and number for shipping.
 */
using Newtonsoft.Json;
using ApiIfood.Abstracts;
using Util.Exceptions;
using Util.Extensions;

namespace ApiIfood.Requests.Shipping
{
    public class ShippingPhone : ModelBasePhone
    {
        #region Propriedades
        public string countryCode { get; set; }
        public string areaCode { get; set; }
        public string type { get; set; }
        #endregion

        #region Construtores
        public ShippingPhone()
        {
            areaCode = type = countryCode = string.Empty;
        }
        #endregion

        /// <summary>
        /// An empty phone gives type STORE with no number. Otherwise countryCode is 55 and the
        /// string must be 10 or 11 characters long, or ExceptionFP is thrown. The first two
        /// characters become areaCode and the rest becomes number, so 1133334444 gives area 11 and
        /// number 33334444.
        /// </summary>
        public static ShippingPhone getCustomerPhone(string phone)
        {
            var shippingPhone = new ShippingPhone();

            if (phone.isEmpty())
            {
                shippingPhone.type = "STORE";

            }
            else
            {
                shippingPhone.countryCode = "55";
                if (phone.Length < 10 || phone.Length > 11)
                    throw new ExceptionFP("O telefone do cliente é inválido!");
                shippingPhone.areaCode = phone.Substring(0, 2);
                shippingPhone.number = phone.Substring(2);


            }

            return shippingPhone;
        }
    }
}
