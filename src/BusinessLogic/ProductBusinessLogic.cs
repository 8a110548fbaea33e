namespace CalvaVik.BusinessLogic
{
    using System;
    using System.Data;
    using System.IO;

    public class ProductBusinessLogic
    {
        /// <summary>
        /// This reads the product catalogue, PetProducts.xml beside the program, whose table "Skus"
        /// holds the columns sku, petType, form and pillar.
        /// </summary>
        public static DataSet GetAllPetProducts()
        {
            // Path.Combine adds the separator where the base folder lacks one, as it does under a
            // test host.
            var petProducts = new DataSet();
            petProducts.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PetProducts.xml"));
            return petProducts;
        }
    }
}
