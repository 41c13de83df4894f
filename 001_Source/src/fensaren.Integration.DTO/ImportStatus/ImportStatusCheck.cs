/*
 * Plain record naming a chain, property, hierarchy and interface code, with a status date and id
 * to check against.
 */
using System;

namespace fensaren.Integration.DTO.ImportStatus
{
    public class ImportStatusCheck
    {
        public Guid ChainGuid { get; set; }
        public Guid PropertyGuid { get; set; }
        public int HierarchyId { get; set; }
        public string InterfaceCode { get; set; }
        public DateTime StatusDate { get; set; }
        public int StatusID { get; set; }
    }
}
