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
            });
        }
    }
}
