using System;
using System.Collections.Generic;

namespace ServiceDb.Common.EntityModels.SQLite
{
    /// <summary>
    /// Conditions of the orders list; a null property sets no condition, and an empty StatusIds
    /// takes every status.
    /// </summary>
    public class FilterDto
    {
        public DateTime? DateStart { get; set; }
        public DateTime? DateEnd { get; set; }
        public string? CustName { get; set; }
        public string? CustPhone { get; set; }
        public string? CustAddress { get; set; }
        public int? TypeId { get; set; }
        public int? BrandId { get; set; }
        public string? Model { get; set; }
        public string? Serial { get; set; }
        public bool? OnlyWarranties { get; set; }
        public bool? OnlyRepeated { get; set; }
        public int? EngineerId { get; set; }
        public List<int> StatusIds { get; set; } = new();
    }
}
