using System.Linq;
using Xunit;

namespace TaskPoolTray.Tests
{
    public class PopUpMessageTests
    {
        [Fact]
        public void MessagesAreEqualByTextAndType()
        {
            PopUpMessage message = new PopUpMessage(PopUpMessageType.INFO, "text");
            Assert.True(message.Equals(new PopUpMessage(PopUpMessageType.INFO, "text")));
            Assert.False(message.Equals(new PopUpMessage(PopUpMessageType.ERROR, "text")));
            Assert.False(message.Equals(new PopUpMessage(PopUpMessageType.INFO, "other")));
            Assert.False(message.Equals(null));
        }

        [Fact]
        public void EachTypeHasItsOwnHeader()
        {
            string info = PopUpMessage.GetMessageHeader(PopUpMessageType.INFO);
            string warning = PopUpMessage.GetMessageHeader(PopUpMessageType.WARNING);
            string error = PopUpMessage.GetMessageHeader(PopUpMessageType.ERROR);
            Assert.False(string.IsNullOrEmpty(info) || string.IsNullOrEmpty(warning) || string.IsNullOrEmpty(error));
            Assert.Equal(3, new[] { info, warning, error }.Distinct().Count());
        }
    }
}
