/*
 * Supplies a fixed set of known types through a method with the signature a data contract
 * known-type provider uses.
 */
using System.Collections.Generic;
using System.Reflection;
using fensaren.Integration.DTO.EmailService;
using fensaren.Integration.DTO.Processor;
using fensaren.Integration.DTO.SFTP;

namespace fensaren.Integration.DTO.Logs
{
    public static class KnownTypesHelper
    {
        /// <summary>
        /// Ignores provider and returns a new list of the same three types on every call.
        /// </summary>
        public static IEnumerable<System.Type> GetKnownTypes(ICustomAttributeProvider provider)
        {
            return new List<System.Type>
            {
                typeof (AgentServiceObject),
                typeof(BaseMessageObject),
                typeof(ProcessPackageInfo)
            };
        }
    }
}
