namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
    /// <summary>
    /// Marks a controller that exists only in the cloud and is not written to the receiver.
    /// </summary>
    public interface IOnlyCloudController
    {
    }
}
