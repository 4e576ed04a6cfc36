namespace ServiceDb.Common.EntityModels.SQLite
{
    /// <summary>
    /// One line of an order: the price is the one agreed for this order, not the list price.
    /// </summary>
    public class OrderProduct
    {
        public int Id { get; set; }
        public int OrderId { get; set; }
        public int ProductId { get; set; }
        public Product? Product { get; set; }
        public decimal Price { get; set; }
        public decimal Quantity { get; set; }
    }
}
