// Stand-in for the AWS SDK's Amazon.S3.AmazonS3Client: the client MfAmazonS3 is made with (the stand-in server needs no credentials).
namespace Amazon.S3
{
    public class AmazonS3Client
    {
        public AmazonS3Client(string awsAccessKeyId, string awsSecretAccessKey, RegionEndpoint region)
        {
        }
    }
}
