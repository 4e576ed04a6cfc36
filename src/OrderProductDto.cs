/*
 * A product line of an order, shaped for grid display. Its two Id fields are hidden from
 * property-based views, and the visible columns get display captions. The total is computed from
 * price and quantity on every read.
 */
using ServiceDb.Common.EntityModels.SQLite;
using System.ComponentModel;

namespace ServiceDbClient
{
    public class OrderProductDto
    {
        public OrderProductDto()
        {
        }
        public OrderProductDto(OrderProduct p)
        {
            Id = p.Id;
            ProductId = p.ProductId;
            Name = p.Product is null ? string.Empty : p.Product.Name;
            Price = p.Price;
            Quantity = p.Quantity;
        }

        /// <summary>
        /// Browsable(false) keeps these keys out of grids and property views that honour the
        /// attribute, though they still travel with the row.
        /// </summary>
        [Browsable(false)]
        public int Id { get; set; }
        [Browsable(false)]
        public int ProductId { get; set; }

        [DisplayName("Цена")]
        public decimal Price { get; set; } = decimal.Zero;
        [DisplayName("Количество")]
        public decimal Quantity { get; set; } = decimal.Zero;
        /// <summary>
        /// Read-only and not stored, so a price of 150 with a quantity of 2 always shows 300.
        /// </summary>
        [DisplayName("Сумма")]
        public decimal Total { get => Price * Quantity; }
        [DisplayName("Наименование")]
        public string Name { get; set; } = string.Empty;
    }
}
