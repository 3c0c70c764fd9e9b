// Stand-in for the AWS SDK's Amazon.S3.Model.PutObjectResponse: what an upload answers (the stored version).
namespace Amazon.S3.Model
{
    public class PutObjectResponse
    {
        public string VersionId { get; set; }
    }
}
