/*
 * Wraps a list of Chain settings objects; the list starts as null.
 */
using System.Collections.Generic;
using fensaren.Integration.DTO.Settings;

namespace fensaren.Integration.DTO.Imports
{
    public class DataSourceImportDianosis
    {
        public List<Chain> Chains { get; set; }
    }
}
