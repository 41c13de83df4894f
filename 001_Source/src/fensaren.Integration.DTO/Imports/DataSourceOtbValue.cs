/*
 * One decimal value for a label, a type and a date, tagged with an import id.
 */
using System;

namespace fensaren.Integration.DTO.Imports
{
    public class DataSourceOtbValue
    {
        public int LabelId { get; set; }
        public int TypeId { get; set; }
        public DateTime Date { get; set; }
        public int ImportId { get; set; }
        public decimal Value { get; set; }
    }
}
