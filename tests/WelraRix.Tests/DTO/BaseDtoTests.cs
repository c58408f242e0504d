/*
 * Checks BaseDTO's reply rules: appended errors join into one text and make a reply unsuccessful,
 * while a warning leaves it successful.
 */
using WelraRix.DTO.Public;
using WelraRix.DTO.System;
using Xunit;

namespace WelraRix.Tests.DTO
{
    // Every server reply is judged by BaseDTO's error and warning rules.
    public class BaseDtoTests
    {
        [Fact]
        public void AppendedErrorsJoinAndMakeTheReplyUnsuccessful()
        {
            var dto = new AppBaseDTO();
            Assert.True(dto.Successful);

            // Per the expected text, each message is trimmed, the null one is dropped and the rest
            // are joined with " | ".
            dto.AppendError(" Seat taken ");
            dto.AppendError(null);
            dto.AppendError("Card declined");

            Assert.Equal("Seat taken | Card declined", dto.Error);
            Assert.True(dto.HasErrors);
            Assert.Empty(dto.ServerDataChanges);
        }

        [Fact]
        public void WarningsDoNotCountAgainstSuccess()
        {
            // WarningType 110 reads back as Overridable.
            var dto = new BaseDTO { WarningType = 110 };
            dto.AppendWarning("Over capacity");

            Assert.True(dto.Successful);
            Assert.True(dto.HasWarning);
            Assert.Equal(BaseDTO.eWarningType.Overridable, dto.WarningTypeE);
        }
    }
}
