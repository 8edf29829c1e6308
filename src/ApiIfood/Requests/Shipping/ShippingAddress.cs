/*
 * Address payload for shipping requests, built from an EnderecoPessoa.
 */
using Newtonsoft.Json;
using ApiIfood.Abstracts;
using Entity;

namespace ApiIfood.Requests.Shipping
{
    public class ShippingAddress : ModelBaseAddress
    {
        public ShippingCoordinates coordinates { get; set; }
        public ShippingAddress()
        {
            coordinates = new ShippingCoordinates();
        }

        /// <summary>
        /// Copies the person's address fields one to one and fixes country to Br. coordinates keep
        /// the empty object made by the constructor, so this method does not fill them.
        /// </summary>
        public static ShippingAddress getDeliveryAddress(EnderecoPessoa endereco)
        {
            var address = new ShippingAddress();
            address.postalCode = endereco.Cep;
            address.streetNumber = endereco.Numero;
            address.streetName = endereco.Logradouro;
            address.complement = endereco.Complemento;
            address.reference = endereco.PontoReferencia;
            address.neighborhood = endereco.Bairro;
            address.city = endereco.Cidade;
            address.state = endereco.Uf;
            address.country = "Br";
            return address;
        }
    }
}
