/*
 * Every test makes its own StringArray or Utility, so no result depends on an earlier call.
 */
using System;
using WelraRix.VB.Comms;
using Xunit;

namespace WelraRix.Tests.VBComms
{
    // The string helpers the legacy client calls: StringArray builds SQL lists, Utility matches and encrypts text.
    public class StringAndUtilityTests
    {
        [Fact]
        public void StringArrayJoinsTrimmedAndQuotedItems()
        {
            // An empty list reports Length -1 but 3 after three items, so Length is a count once
            // items exist. With true, Add trims items, and AddSM also wraps them in single quotes.
            var list = new StringArray(true);
            Assert.True(list.IsEmpty());
            Assert.Equal(-1, list.Length());

            list.Add(" [Name] ", "[Pax]");
            list.AddSM(" Ana ");
            Assert.Equal("[Name],[Pax],'Ana'", list.Join(","));
            Assert.Equal(3, list.Length());
        }

        [Fact]
        public void StringMatchScoresWholeAndPartialWords()
        {
            var utility = new Utility();
            Assert.Equal(1f, utility.StringMatch("Jet", "jet"));
            // Help against hello scores 3 / 4.5, about 0.667, checked to three decimals.
            Assert.Equal(3f / 4.5f, utility.StringMatch("help", "hello"), 3);
            Assert.Equal(0f, utility.StringMatch("Jet", "Boat"));
        }

        [Fact]
        public void EncryptedTextDecryptsAndDependsOnTheKey()
        {
            var utility = new Utility();
            string secret = utility.Encrypt("Tour 42");
            Assert.NotEqual("Tour 42", secret);
            Assert.Equal("Tour 42", utility.Decrypt(secret));
            // EncryptOld with another key gives text different from Encrypt's.
            Assert.NotEqual(secret, utility.EncryptOld("Tour 42", "another key"));
            Assert.Equal("", utility.Decrypt(""));
            // An empty string decrypts to "", but text that is not valid base 64 throws
            // FormatException.
            Assert.Throws<FormatException>(() => utility.Decrypt("not base 64!"));
        }
    }
}
