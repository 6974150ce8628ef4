namespace Garratix.API.DTO.V2
{
    /// <summary>
    /// The body of a V2 answer: its data (the model-state errors in BaseController.ValidateRequestError).
    /// </summary>
    public class Response<T>
    {
        public Response(T data)
        {
            Data = data;
        }

        public T Data { get; set; }
    }

    /// <summary>
    /// A V2 answer that reports success.
    /// </summary>
    public class SuccessRes<T> : Response<T>
    {
        /// <summary>
        /// The constructor always sets Success to true. The base Response&lt;T&gt; carries no
        /// Success field.
        /// </summary>
        public SuccessRes(T data) : base(data)
        {
            Success = true;
        }

        public bool Success { get; set; }
    }

    /// <summary>
    /// The pair of tokens that the V2 login hands out: the access token and the refresh token.
    /// </summary>
    public class DataRes<TAccess, TRefresh>
    {
        /// <summary>
        /// The arguments go in the order access token, then refresh token.
        /// </summary>
        public DataRes(TAccess accessToken, TRefresh refreshToken)
        {
            AccessToken = accessToken;
            RefreshToken = refreshToken;
        }

        public TAccess AccessToken { get; set; }
        public TRefresh RefreshToken { get; set; }
    }
}
