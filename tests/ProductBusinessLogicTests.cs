/*
 * Checks that the catalogue file found beside the test build loads and holds a Skus table whose
 * columns come in the expected order.
 */
namespace CalvaVik.BusinessLogic.Tests
{
    using System.Data;
    using System.Linq;
    using Xunit;

    public class ProductBusinessLogicTests
    {
        [Fact]
        public void ShippedCatalogueLoadsWithTheSkusTable()
        {
            var skus = ProductBusinessLogic.GetAllPetProducts().Tables["Skus"];

            Assert.NotNull(skus);
            Assert.Equal(new[] { "sku", "petType", "form", "pillar" },
                         skus.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }
    }
}
