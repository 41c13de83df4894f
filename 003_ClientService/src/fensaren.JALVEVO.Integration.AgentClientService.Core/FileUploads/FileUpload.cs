namespace fensaren.JALVEVO.Integration.AgentClientService.Core.FileUploads
{
    public class FileUpload
    {
        public FileUpload()
        {
        }
    }
}
