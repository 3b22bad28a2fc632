/*
 * Takes raw image bytes and returns resized image bytes.
 */
namespace Move.EvApp.Mobile.Services.Interfaces
{
    public interface IImageService
    {
        byte[] ResizeImage(byte[] imageData);
    }
}
