/*
 * Tests that turn iFood JSON into response models and check their helpers. They cover the message
 * an APIRequestException builds from an error body, the timing, type and payment predicates on an
 * order, and the date-only output of the JSON date converter.
 */
using ApiIfood.Responses;
using Newtonsoft.Json;
using System;
using Xunit;

namespace ApiIfood.Tests
{
    public class ResponseTests
    {
        [Fact]
        public void ErrorBodyGivesRequestExceptionItsMessage()
        {
            var error = ModelBaseIfood.FromJson<ErrorResponse>("{\"error\":{\"code\":\"Unauthorized\",\"message\":\"token expirado\"}}");
            // Here the message comes from the nested error object and is prefixed with the HTTP
            // status code.
            Assert.Equal("Erro na requisição (HTTP Status Code 401): token expirado", new APIRequestException(401, error).Message);

            error = ModelBaseIfood.FromJson<ErrorResponse>("{\"message\":\"dados inválidos\",\"details\":[\"name obrigatório\"]}");
            // Here the body is flat: its top-level message is followed by "Detalhes:" and one line
            // for each detail.
            Assert.Equal("Erro na requisição (HTTP Status Code 400): dados inválidos\nDetalhes:\nname obrigatório", new APIRequestException(400, error).Message);
        }

        [Fact]
        public void OrderJsonAnswersTimingTypeAndPaymentMethods()
        {
            var order = ModelBaseIfood.FromJson<OrderResponse>(
                "{\"orderType\":\"INDOOR\",\"orderTiming\":\"SCHEDULED\",\"payments\":{\"methods\":[" +
                "{\"method\":\"CREDIT\",\"type\":\"ONLINE\",\"value\":10.5},{\"method\":\"CASH\",\"type\":\"OFFLINE\"},{\"method\":\"PIX\",\"type\":\"ONLINE\"}]}}");

            Assert.True(order.isScheduled());
            Assert.False(order.isImmediate());
            Assert.True(order.isIndoor());
            var methods = order.payments.methods;
            Assert.True(methods[0].isCreditOnline());
            Assert.False(methods[0].isCreditOffline());
            // The JSON value 10.5 arrives as a decimal. The CASH entry has no value at all.
            Assert.Equal(10.5m, methods[0].value);
            Assert.True(methods[1].isCashOffline());
            Assert.False(methods[1].isIfoodOnline());
            Assert.True(methods[2].isPix());
        }

        [Fact]
        public void DateConverterWritesTheDateAloneAndReadsDateAndTime()
        {
            var converter = new DateTimeJsonConverter();
            // On writing, the time of day is dropped and only yyyy-MM-dd is kept. Reading accepts
            // a full date and time.
            Assert.Equal("\"2026-12-10\"", JsonConvert.SerializeObject(new DateTime(2026, 12, 10, 15, 30, 0), converter));
            Assert.Equal(new DateTime(2026, 12, 10, 15, 30, 45), JsonConvert.DeserializeObject<DateTime>("\"2026-12-10 15:30:45\"", converter));
            // A value that is not a DateTime, here a string, makes the converter throw a plain
            // Exception.
            Assert.Equal("Expected date object value.", Assert.Throws<Exception>(() => JsonConvert.SerializeObject("2026-12-10", converter)).Message);
        }
    }
}
