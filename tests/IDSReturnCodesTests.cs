/*
 * Checks both message forms: the public one is the status's sentence, and the private one puts the
 * status name and a colon before that sentence.
 */
using uc480.Defines;
using Xunit;

namespace Thorlabs.TELDEVIA.ZalsaTia.Tests
{
    public class IDSReturnCodesTests
    {
        const string TimedOut = "A timeout occurred. An image capturing process could not be terminated within the allowable period.";

        [Fact]
        public void ListedStatusGivesItsSentence()
        {
            Assert.Equal(TimedOut, IDSReturnCodes.GetPublicMessage(Status.TIMED_OUT));
            Assert.Equal("TIMED_OUT: " + TimedOut, IDSReturnCodes.GetPrivateMessage(Status.TIMED_OUT));
        }

        [Fact]
        public void UnnamedStatusGivesItsNumber()
        {
            // A value with no named member falls back to its number in both parts.
            Assert.Equal("999", IDSReturnCodes.GetPublicMessage((Status)999));
            Assert.Equal("999: 999", IDSReturnCodes.GetPrivateMessage((Status)999));
        }
    }
}
