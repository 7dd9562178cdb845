using Xunit;

namespace RentaNor.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void AddOffersSaveAndReset()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions3");
                work.Press("Add");
                Assert.True(work.Offers("Save"));
                Assert.False(work.Offers("Post"));
                WorkArea clerk = WorkArea.StartAs("clerk", "FormPromotions3");
                Assert.Equal("clerk", clerk.Area.MainConsole.globalDorvitec.UserID);
            });
        }
    }
}
