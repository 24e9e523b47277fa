using Xunit;

namespace PDFToolBoxCom.Tests
{
    public class PDFToolBoxComTests
    {
        IPDFToolBoxCom PDFToolBox = new PDFToolBoxCom();

        [Fact]
        public void AddReturnsTheSum()
        {
            Assert.Equal(5, PDFToolBox.Add(2, 3));
        }
    }
}
