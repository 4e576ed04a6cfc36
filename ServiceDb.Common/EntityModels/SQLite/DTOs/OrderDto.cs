/*
 * Flattens an Order and its linked customer, device type, brand, status and engineer into one
 * plain row of strings, ids and flags. A missing link or null field becomes an empty string, zero
 * or false, so a bound grid shows blank cells rather than nulls. Clone copies a row field by
 * field.
 */
using System;
using System.ComponentModel;

namespace ServiceDb.Common.EntityModels.SQLite
{
    /// <summary>
    /// One row of the orders list; the DisplayName attributes give the Russian column headers.
    /// </summary>
    public class OrderDto : ICloneable
    {
        public OrderDto()
        {
        }

        /// <summary>
        /// Reads only navigation objects that are already filled: an Order whose Customer was not
        /// loaded gives empty customer fields even when CustomerId is set.
        /// </summary>
        public OrderDto(Order order)
        {
            Id = order.Id;
            Docnum = order.Docnum;
            Date = order.Date;
            CustName = order.Customer?.Name ?? string.Empty;
            CustPhone = order.Customer?.Phone ?? string.Empty;
            CustAddress = order.Customer?.Address ?? string.Empty;
            DevtypeId = order.DevtypeId;
            DevType = order.Devtype?.Name ?? string.Empty;
            DevbrandId = order.DevbrandId;
            DevBrand = order.Devbrand?.Name ?? string.Empty;
            DevModel = order.Devmodel ?? string.Empty;
            DevSnum = order.Devsnum ?? string.Empty;
            Fault = order.Fault ?? string.Empty;
            // A null StatusId becomes 0, so a row without a status carries 0 rather than null.
            StatusId = order.StatusId ?? 0;
            Status = order.Status?.Name ?? string.Empty;
            Engineer = order.Engineer?.Name ?? string.Empty;
            IsRepeated = order.IsRepeated ?? false;
            IsWarranty = order.IsWarranty ?? false;
        }

        /// <summary>
        /// Browsable(false) keeps this and the other key columns out of grids that build their
        /// columns from property descriptors, while the row still carries them.
        /// </summary>
        [Browsable(false)]
        public int Id { get; set; }
        [DisplayName("№")]
        public int Docnum { get; set; }
        [DisplayName("Дата")]
        public DateTime Date { get; set; }
        [DisplayName("Заказчик")]
        public string CustName { get; set; } = string.Empty;
        [DisplayName("Телефон")]
        public string CustPhone { get; set; } = string.Empty;
        [Browsable(false)]
        public string CustAddress { get; set; } = string.Empty;
        [Browsable(false)]
        public int? DevtypeId { get; set; }
        [DisplayName("Тип")]
        public string DevType { get; set; } = string.Empty;
        [Browsable(false)]
        public int? DevbrandId { get; set; }
        [DisplayName("Производитель")]
        public string DevBrand { get; set; } = string.Empty;
        [DisplayName("Модель")]
        public string DevModel { get; set; } = string.Empty;
        [DisplayName("S/N")]
        public string DevSnum { get; set; } = string.Empty;
        [DisplayName("Неисправность")]
        public string Fault { get; set; } = string.Empty;
        [Browsable(false)]
        public int StatusId { get; set; }
        [DisplayName("Статус")]
        public string Status { get; set; } = string.Empty;
        [DisplayName("Исполнитель")]
        public string Engineer { get; set; } = string.Empty;
        [DisplayName("Повторный")]
        public bool IsRepeated { get; set; }
        [DisplayName("Гарантия")]
        public bool IsWarranty { get; set; }

        /// <summary>
        /// A shallow copy is enough, since every field is a value type or an immutable string, so
        /// the copy and the original share no mutable state.
        /// </summary>
        public object Clone() => MemberwiseClone();
    }
}
