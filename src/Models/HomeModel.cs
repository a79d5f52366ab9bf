namespace CustomHtmlHelpers.Models
{
    /// <summary>
    /// The values of the home page's filtered text boxes.
    /// </summary>
    public class HomeModel
    {
        public AddressModel Address { get; set; }

        public string Quantity { get; set; }

        public string Price { get; set; }

        public string Amount { get; set; }

        public string HexCode { get; set; }

        public string Comment { get; set; }
    }

    public class AddressModel
    {
        public string City { get; set; }
    }
}
