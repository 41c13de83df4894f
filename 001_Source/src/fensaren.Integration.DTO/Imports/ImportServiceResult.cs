/*
 * Outcome of an import operation, as a success flag and a message.
 */
namespace fensaren.Integration.DTO.Imports
{
    public class ImportServiceResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
