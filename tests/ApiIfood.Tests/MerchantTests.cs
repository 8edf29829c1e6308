/*
 * Checks the merchant provider: the single merchant and its open status, an interruption that
 * closes the merchant until it is deleted, and the request log written only in verbose mode. Each
 * test signs in from the constructor. The interruption test depends on its order of calls: create,
 * see closed, delete, see open again.
 */
using ApiIfood.Providers;
using ApiIfood.Requests;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ApiIfood.Tests
{
    public class MerchantTests
    {
        /// <summary>
        /// A new provider is made with each test instance, as xUnit builds one instance per test.
        /// </summary>
        private readonly MerchantProvider provider = new MerchantProvider();

        public MerchantTests()
        {
            StandIn.SignIn();
        }

        [Fact]
        public void MerchantListAndOpenStatus()
        {
            var merchant = Assert.Single(provider.getListMerchants());
            // The merchant id must equal the connection's MerchantId, and the name must equal the
            // Merchant:Name setting.
            Assert.Equal(ConnectionIfoodCore.get.MerchantId, merchant.id);
            Assert.Equal(StandIn.Settings["Merchant:Name"], merchant.name);

            var status = Assert.Single(provider.getMerchantStatus());
            Assert.Equal(("DELIVERY", "OK", true), (status.operation, status.state, status.available));
        }

        [Fact]
        public void InterruptionClosesTheMerchantUntilDeleted()
        {
            var interruption = provider.postCreateInterruptions(new MerchantRequest().createPostInterruptions());
            // The default interruption must be listed and must end more than 59 minutes from now.
            Assert.Contains(provider.getListInterruptions(), i => i.id == interruption.id && i.end > DateTime.Now.AddMinutes(59));

            var closed = Assert.Single(provider.getMerchantStatus());
            Assert.Equal(("CLOSED", false), (closed.state, closed.available));
            Assert.Equal("CLOSED", Assert.Single(closed.validations).state);

            // Deleting the interruption must bring the status back to OK and drop it from the
            // list.
            provider.deleteInterruptions(new MerchantRequest().deleteRequest(interruption.id));
            Assert.Equal("OK", Assert.Single(provider.getMerchantStatus()).state);
            Assert.DoesNotContain(provider.getListInterruptions(), i => i.id == interruption.id);
        }

        [Fact]
        public void RequestLogIsWrittenOnlyInVerboseMode()
        {
            string log = StandIn.EmptyLog();
            try
            {
                Entity.Login.get.VerboseMode = true;
                provider.getListMerchants();
                // The log path from EmptyLog is read back to see what the verbose call wrote.
                string written = File.ReadAllText(log);
                Assert.Contains("URL: " + MerchantRequest.merchantUri, written);
                Assert.Contains(StandIn.Settings["Merchant:CorporateName"], written);

                Entity.Login.get.VerboseMode = false;
                provider.getMerchantStatus();
                // With verbose mode off, the status call must leave the log exactly as it was.
                Assert.Equal(written, File.ReadAllText(log));
            }
            finally
            {
                // Login.get is shared, so the finally block turns verbose mode off even when an
                // assert fails, keeping other tests from logging.
                Entity.Login.get.VerboseMode = false;
            }
        }
    }
}
