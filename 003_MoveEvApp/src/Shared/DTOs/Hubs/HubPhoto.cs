
namespace Move.EvApp.Shared.DTOs.Hubs
{
    /// <summary>
    /// A hub with the photo that the driver took of it, to upload.
    /// </summary>
    public class HubPhoto : HubDto
    {
        public byte[] PhotoBytes { get; set; }
    }
}
