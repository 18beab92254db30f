// Stand-in for ApiResult<T> of the maker's telmeRex.ServicePlatform package: only the members the client and the stand-in service use.
namespace telmeRex.ServicePlatform.Models
{
    public class ApiResult<T>
    {
        public T Value { get; set; }
        public string Error { get; set; }
    }
}
