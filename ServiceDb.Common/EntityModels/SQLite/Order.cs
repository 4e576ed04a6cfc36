/*
 * A repair order: its number and dates, the customer, the device and its accessories, the fault
 * and diagnosis, the engineer, the status and the product lines. Each link keeps a nullable id
 * beside an optional navigation object.
 */
using System;
using System.Collections.Generic;

namespace ServiceDb.Common.EntityModels.SQLite
{
    public class Order : IBaseModel
    {
        public int Id { get; set; }
        /// <summary>
        /// The document number as text, e.g. Docnum 1042 gives "1042", so an order can stand
        /// wherever an IBaseModel is listed.
        /// </summary>
        public string Name => Docnum.ToString();
        public int Docnum { get; set; }
        public DateTime Date { get; set; }
        public DateTime? DateFinished { get; set; }
        public bool? IsRepeated { get; set; }
        public bool? IsWarranty { get; set; }
        public int? CustomerId { get; set; }
        public Customer? Customer { get; set; }
        public int? DevtypeId { get; set; }
        public Devtype? Devtype { get; set; }
        public int? DevbrandId { get; set; }
        public Devbrand? Devbrand { get; set; }
        public string? Devmodel { get; set; }
        public string? Devsnum { get; set; }
        public List<Devaccessory> Devaccessories { get; set; } = new();
        public string? Fault { get; set; }
        public string? Diagresult { get; set; }
        /// <summary>
        /// The warranty term as its name reads, not a link to Warranty.
        /// </summary>
        public string? Warranty { get; set; }
        public int? EngineerId { get; set; }
        public Engineer? Engineer { get; set; }
        public int? StatusId { get; set; }
        public Status? Status { get; set; }
        public List<OrderProduct> OrderProducts { get; set; } = new();
    }
}
