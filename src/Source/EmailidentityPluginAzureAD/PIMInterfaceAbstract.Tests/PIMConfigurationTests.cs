/*
 * These tests fix the set-once rules of PIMConfiguration. Unset text properties read as empty
 * strings. Empty or null assignments are ignored and do not use up the single allowed assignment.
 * A second real value throws a plain Exception. serverURL must parse as a URI and gains a trailing
 * slash. localAccessFlags accepts a change only while it is still None.
 */
using System;
using Xunit;

namespace Proxy.Identity.PIMInterfaceAbstract.Tests
{
    public class PIMConfigurationTests
    {
        [Fact]
        public void ServerURLGetsATrailingSlashAndReadsEmptyWhileUnset()
        {
            PIMConfiguration configuration = new PIMConfiguration();
            // Unset reads as "", not null.
            Assert.Equal("", configuration.serverURL);

            configuration.serverURL = "https://pim.example.test/api";
            // A missing trailing slash is added on assignment.
            Assert.Equal("https://pim.example.test/api/", configuration.serverURL);
        }

        [Fact]
        public void ServerURLIsSetOnceIgnoresEmptyAndRejectsWhatUriCannotRead()
        {
            PIMConfiguration configuration = new PIMConfiguration();

            // The rejected value and the empty one both leave the property unset, which is why the
            // next real value is still accepted.
            Assert.Throws<UriFormatException>(() => configuration.serverURL = "not a url");
            configuration.serverURL = "";
            Assert.Equal("", configuration.serverURL);

            configuration.serverURL = "https://pim.example.test/";
            // An existing trailing slash is not doubled.
            Assert.Equal("https://pim.example.test/", configuration.serverURL);
            // Assert.Throws matches the exact type, so a plain Exception is required here.
            Assert.Throws<Exception>(() => configuration.serverURL = "https://other.example.test/");
        }

        [Fact]
        public void APIClientAndKeyAreSetOnceAndIgnoreEmpty()
        {
            PIMConfiguration configuration = new PIMConfiguration();
            configuration.PIMAPIClient = "";
            // Null is treated like empty and reads back as "".
            configuration.PIMAPIKey = null;
            Assert.Equal("", configuration.PIMAPIClient);
            Assert.Equal("", configuration.PIMAPIKey);

            configuration.PIMAPIClient = "client";
            configuration.PIMAPIKey = "key";
            Assert.Equal("client", configuration.PIMAPIClient);
            Assert.Equal("key", configuration.PIMAPIKey);
            Assert.Throws<Exception>(() => configuration.PIMAPIClient = "other");
            Assert.Throws<Exception>(() => configuration.PIMAPIKey = "other");
        }

        [Fact]
        public void LocalAccessFlagsMayBeSetWhileNoneOnly()
        {
            PIMConfiguration configuration = new PIMConfiguration();
            configuration.localAccessFlags = PIMLocalAccessFlags.None;
            configuration.localAccessFlags = PIMLocalAccessFlags.UseLDAPS | PIMLocalAccessFlags.PreferSAMAccountName;

            Assert.Equal(PIMLocalAccessFlags.UseLDAPS | PIMLocalAccessFlags.PreferSAMAccountName, configuration.localAccessFlags);
            // Once the flags are non-None, even resetting them to None throws.
            Assert.Throws<Exception>(() => configuration.localAccessFlags = PIMLocalAccessFlags.None);
        }
    }
}
