// Stand-in for the Facebook Unity SDK's result types, callback delegate and HttpMethod.
namespace Facebook.Unity
{
    /// <summary>Contravariant, so a callback taking IResult serves for every result type.</summary>
    public delegate void FacebookDelegate<in T>(T result) where T : IResult;

    public enum HttpMethod
    {
        GET
    }

    public interface IResult
    {
        string Error { get; }
        string RawResult { get; }
    }

    public interface ILoginResult : IResult
    {
    }

    public interface IAppRequestResult : IResult
    {
    }

    public interface IGraphResult : IResult
    {
    }

    internal class Result : ILoginResult, IAppRequestResult, IGraphResult
    {
        public string Error { get; private set; }
        public string RawResult { get; private set; }

        public Result(string error, string rawResult)
        {
            Error = error;
            RawResult = rawResult;
        }
    }
}
