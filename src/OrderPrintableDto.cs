/*
 * Flattens an Order into plain values for printing. Missing related objects and null text or flags
 * become empty strings or false. Accessory names are joined into one line, and each order product
 * becomes an OrderProductDto.
 */
using ServiceDb.Common.EntityModels.SQLite;

namespace ServiceDbClient
{
    public class OrderPrintableDto {
        public OrderPrintableDto(Order order)
        {
            DocNum = order.Docnum;
            Date = order.Date;
            // An order with no finish date shows its creation date in both fields.
            DateLast = order.DateFinished ?? order.Date;
            IsRepeated = order.IsRepeated ?? false;
            IsWarranty = order.IsWarranty ?? false;
            // With no customer, the name, phone and address all come out empty instead of
            // throwing.
            CustName = order.Customer is null ? string.Empty : order.Customer.Name; 
            CustPhone = order.Customer?.Phone ?? string.Empty;
            CustAddrr = order.Customer?.Address ?? string.Empty;
            DevType = order.Devtype is null ? string.Empty : order.Devtype.Name;
            DevBrand = order.Devbrand is null ? string.Empty : order.Devbrand.Name;
            DevModel = order.Devmodel ?? string.Empty;
            DevSnum = order.Devsnum ?? string.Empty;
            // Accessories named Charger and Case give "Charger, Case"; an empty collection gives
            // an empty string.
            DevAccessories = string.Join(", ", order.Devaccessories.Select(x => x.Name));
            Fault = order.Fault ?? string.Empty;
            DiagResult = order.Diagresult ?? string.Empty;
            Warranty = order.Warranty ?? string.Empty;
            Engineer = order.Engineer is null ? string.Empty : order.Engineer.Name;
            // Each product line is copied through OrderProductDto, so Name and Total come from
            // that class.
            Products = order.OrderProducts.Select(p => new OrderProductDto(p)).ToList();
        }

        public int DocNum { get; set; }
        public DateTime Date { get; set; }
        public DateTime DateLast { get; set; }
        public string CustName { get; set; } = string.Empty;
        public string CustPhone { get; set; }  = string.Empty;
        public string CustAddrr { get; set; }  = string.Empty;
        public string DevType { get; set; }  = string.Empty;
        public string DevBrand { get; set; }  = string.Empty;
        public string DevModel { get; set; }  = string.Empty;
        public string DevSnum { get; set; }  = string.Empty;
        public string DevAccessories { get; set; }  = string.Empty;
        public string Fault { get; set; }  = string.Empty;
        public string DiagResult { get; set; }  = string.Empty;
        public string Warranty { get; set; }  = string.Empty;
        public string Engineer { get; set; }  = string.Empty;
        public bool IsRepeated { get; set; }
        public bool IsWarranty { get; set; }
        public List<OrderProductDto> Products { get; set; } = new();
    }
}
