/*
 * Unit tests for the request builders and the HTTP helper: they check insert requests for products
 * and categories, customer phone parsing, password decryption in the token request, and that GET,
 * DELETE and multipart calls send the payload they are given. Several tests write to the shared
 * ConnectionIfoodCore.get singleton or to a process environment variable. The assembly attribute
 * below therefore turns off parallel test runs, so one test's settings cannot leak into another
 * test that is running at the same time.
 */
using ApiIfood;
using ApiIfood.Enums;
using ApiIfood.Requests;
using ApiIfood.Requests.Shipping;
using ApiIfood.Responses;
using Entity;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Util.Exceptions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ApiIfood.Tests
{
    public class RequestTests
    {
        /// <summary>
        /// The rows map to availability as follows. Status 0 with sync flag 1 and a positive price
        /// is AVAILABLE. A status of 1, a sync flag of 0 or a price of 0 gives UNAVAILABLE. An
        /// add-on (adicional true) stays AVAILABLE even at price 0.
        /// </summary>
        [Theory]
        [InlineData(0, 1, false, "10.005", "AVAILABLE")]
        [InlineData(1, 1, false, "10", "UNAVAILABLE")]
        [InlineData(0, 0, false, "10", "UNAVAILABLE")]
        [InlineData(0, 1, false, "0", "UNAVAILABLE")]
        [InlineData(0, 1, true, "0", "AVAILABLE")]
        public void ProdutoInsertTakesDefaultTablePriceAndAvailability(int status, int sincronizar, bool adicional, string preco, string availability)
        {
            var tabelaPadrao = Guid.NewGuid();
            // The request is expected to take its price from the table whose id is set here on the
            // shared connection.
            ConnectionIfoodCore.get.TabelaPrecoPadrao__Ide = tabelaPadrao;
            var produto = new Produto { Codigo = "P1", Nome = "Pizza", Status = status, SincronizarIfood = sincronizar, Adicional = adicional };
            // A decoy price of 99 from another table is listed first, so the test shows the price
            // is found by table id and not by position.
            produto.Precos.Add(new ProdutoPreco { TabelaPreco__Ide = Guid.NewGuid(), Preco = 99M });
            // InvariantCulture makes "10.005" parse with a dot as the decimal separator whatever
            // the machine's culture.
            produto.Precos.Add(new ProdutoPreco { TabelaPreco__Ide = tabelaPadrao, Preco = decimal.Parse(preco, System.Globalization.CultureInfo.InvariantCulture) });

            var request = new ProdutoRequest().createRequestForInsert(produto);

            // The expected price is rounded to two places with Math.Round's default to-even
            // midpoint rule, so 10.005 becomes 10.00.
            Assert.Equal(Math.Round(produto.Precos[1].Preco, 2), request.price.value);
            Assert.Equal(availability, request.availability);
            Assert.Equal("P1", request.externalCode);
        }

        [Theory]
        [InlineData(0, "AVAILABLE")]
        [InlineData(1, "UNAVAILABLE")]
        public void CategoriaInsertFollowsClassificacaoStatus(int status, string availability)
        {
            // The name is padded with spaces so that the trimmed result can be checked below.
            var classificacao = new Classificacao_Mercadologica { Ide = Guid.NewGuid(), Nome = " Bebidas ", Status = status };

            var request = new CategoriaRequest().createRequestForInsert(classificacao);

            Assert.Equal(availability, request.availability);
            Assert.Equal("Bebidas", request.name);
            // The category's external code is its Guid in string form.
            Assert.Equal(classificacao.Ide.ToString(), request.externalCode);
        }

        [Fact]
        public void CustomerPhoneSplitsAreaAndNumberOrFails()
        {
            // An empty number gives a phone of type STORE instead of an exception.
            Assert.Equal("STORE", ShippingPhone.getCustomerPhone(string.Empty).type);

            // An 11-digit number splits into country code 55, a two-digit area code and a
            // nine-digit number. A 10-digit number leaves an eight-digit number.
            var phone = ShippingPhone.getCustomerPhone("11987654321");
            Assert.Equal(("55", "11", "987654321"), (phone.countryCode, phone.areaCode, phone.number));
            Assert.Equal("32345678", ShippingPhone.getCustomerPhone("1132345678").number);

            // Numbers of 9 or 12 digits fall outside both accepted lengths and are expected to
            // throw.
            Assert.Throws<ExceptionFP>(() => ShippingPhone.getCustomerPhone("119876543"));
            Assert.Throws<ExceptionFP>(() => ShippingPhone.getCustomerPhone("119876543210"));
        }

        [Fact]
        public void TokenRequestDecryptsStoredPassword()
        {
            ConnectionIfoodCore.get.PasswordRestaurante = Crypto.Criptografar("senha-do-restaurante");

            Assert.NotEqual("senha-do-restaurante", ConnectionIfoodCore.get.PasswordRestaurante);
            Assert.Equal("senha-do-restaurante", new TokenRequest().createRequest().password);
            // The test expects a second encryption of the same text to differ from the stored one,
            // so the token request must decrypt the value rather than compare ciphertexts.
            Assert.NotEqual(Crypto.Criptografar("senha-do-restaurante"), ConnectionIfoodCore.get.PasswordRestaurante);

            string chave = Environment.GetEnvironmentVariable("ENTITY_CRYPTO_KEY");
            // Without the key variable, encryption is expected to throw ArgumentNullException. The
            // finally block restores the key so that later tests can still encrypt.
            Environment.SetEnvironmentVariable("ENTITY_CRYPTO_KEY", null);
            try
            {
                Assert.Throws<ArgumentNullException>(() => Crypto.Criptografar("senha-do-restaurante"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ENTITY_CRYPTO_KEY", chave);
            }
        }

        [Fact]
        public void GetDeleteAndMultipartSendTheRequestTheyAreGiven()
        {
            var bodies = new List<string>();
            // Port 0 lets the OS pick a free loopback port. server.Urls then reports the address
            // actually bound.
            var server = WebApplication.Create(new[] { "--urls", "http://127.0.0.1:0" });
            // Each request body is appended in arrival order, so the asserts below index bodies by
            // call order.
            server.Run(async context => bodies.Add(await new StreamReader(context.Request.Body).ReadToEndAsync()));
            server.StartAsync().Wait();
            var uri = new StringBuilder(server.Urls.First());
            var pausa = new MerchantRequest { description = "Pausa" };
            var api = new API();

            api.requestGet<MerchantResponse, MerchantRequest>(uri, pausa);
            api.requestDelete<MerchantResponse, MerchantRequest>(uri, CONTENT_TYPE.AplicationUrlEncoded, new List<MerchantRequest> { pausa });
            api.requestDelete<MerchantResponse, MerchantRequest>(uri, CONTENT_TYPE.MULTIPART_FORM_DATA, new List<MerchantRequest> { pausa });
            api.requestPost<MerchantResponse, MerchantRequest>(uri, CONTENT_TYPE.MULTIPART_FORM_DATA, pausa);
            // The server is stopped before the asserts so that every body has been collected.
            server.StopAsync().Wait();

            Assert.Equal(JsonConvert.SerializeObject(pausa), bodies[0]);
            // The url-encoded body also carries interruptionId, which still holds Guid.Empty
            // because it was never set.
            Assert.Equal("description=Pausa&interruptionId=" + Guid.Empty, bodies[1]);
            // Both multipart calls, the DELETE and the POST, must contain a form part named
            // description that holds the value.
            Assert.All(bodies.Skip(2), body => Assert.Contains("name=description\r\n\r\nPausa\r\n", body));
        }
    }
}
