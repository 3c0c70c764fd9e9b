// Stand-in for the AWS SDK's Amazon.RegionEndpoint: the region the S3 client is made for.
namespace Amazon
{
    public class RegionEndpoint
    {
        public static readonly RegionEndpoint USEast1 = new RegionEndpoint();
    }
}
