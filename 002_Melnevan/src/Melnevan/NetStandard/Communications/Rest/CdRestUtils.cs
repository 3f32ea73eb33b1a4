/*
 * Sends GET and POST requests with JSON bodies to a base URL plus an endpoint prefix, and
 * deserializes the replies with Newtonsoft.Json. HttpGet and HttpPost both go through MakeRequest,
 * which first picks the bearer token. Internal mode uses the shared CdToken and refreshes it
 * through GetToken when its Data is empty or ExpDate has passed. External mode checks a
 * caller-supplied JWT for expiry, and None sends no header. GetToken posts the whole CdToken as
 * JSON to the token URL and copies Data and ExpDate back into that same instance. Internal mode,
 * the default, dereferences _token, so a CdToken must be given to the constructor. Every call
 * builds and disposes its own HttpClient.
 */
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.IdentityModel.Tokens.Jwt;
namespace Melnevan.NetStandard.Communications.Rest
{
    /** Class designed to consume Rest Endpoints  **/
    public class CdRestUtils
    {
        /// <summary>
        /// Default timeout for HttpGet and HttpPost; GetToken ignores it and always uses a fixed 15
        /// seconds.
        /// </summary>
        private const int timeOut = 10; // in seconds

        /// <summary>
        /// Request token
        /// </summary>
        private CdToken _token { get; set; }

        /// <summary>
        /// Rest base URL
        /// </summary>
        private string _restBaseUrl { get; set; }

        public string RestBaseUrl
        {
            get { return _restBaseUrl; }
        }

        /// <summary>
        /// Rest url
        /// </summary>
        private string _restUrl { get; set; }

        public string RestUrl
        {
            get { return _restUrl; }
        }

        /// <summary>
        /// the endpoint for the token
        /// </summary>
        private string _restTokenUrl { get; set; }

        /// <summary>
        /// Sets the debug mode
        /// </summary>
        private bool _isDebug { get; set; }

        /// <summary>
        /// Disables SSL verification
        /// </summary>
        private bool _isSslDisabled { get; set; }

        /// <summary>
        /// MelneVan Rest Client handler
        /// </summary>
        /// <param name="RestBaseUrl">Rest endpoint base URL, ex. http://example.com:8080/</param>
        /// <param name="Token">CdToken object, leave null if you don't require a token</param>
        /// <param name="RestEndPoint">Endpoint to consume, ex. /apis/v2/</param>
        /// <param name="TokenEndPoint">Token endpoint, ex. /token</param>
        /// <param name="IsDebug"></param>
        /// <param name="IsSslDisabled">True = allow endpoint with http (localhost dev) instead of https</param>
        public CdRestUtils(string RestBaseUrl, CdToken Token = null, string RestEndPoint = "/apis/v1/",
            string TokenEndPoint = "/token", bool IsDebug = false, bool IsSslDisabled = false)
        {
            _token = Token;
            _restBaseUrl = RestBaseUrl;
            _restUrl = _restBaseUrl + RestEndPoint;
            _restTokenUrl = _restBaseUrl + TokenEndPoint;
            _isDebug = IsDebug;
            _isSslDisabled = IsSslDisabled;
        }

        /// <summary>
        /// Get the InnerException (CdRestResException)
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static CdRestResException GetInnerException(Exception ex)
        {
            // Returns the inner exception only when it is a CdRestResException. Otherwise it
            // returns a fresh empty instance with Id 0, SupportId 0 and Msg null, so callers never
            // get null. MakeRequest throws its CdRestResException directly, not as an inner
            // exception.
            return ex.InnerException != null && ex.InnerException is CdRestResException
                ? ex.InnerException as CdRestResException
                : new CdRestResException();
        }

        /// <summary>
        /// Perform an HttpGet to a relative URI
        /// </summary>
        /// <typeparam name="TResult">Response type</typeparam>
        /// <param name="uri">Rest Service endpoint (the URI excluding the hostname part) : ie. /orders </param>
        /// <param name="useToken">Use the internal token, an custom token header or no token at all</param>
        /// <param name="externalToken">if empty, will use the internal token</param>
        /// <param name="TimeOut">timout in seconds</param>
        /// <returns></returns>
        public async Task<TResult> HttpGet<TResult>(string uri, UseToken useToken = UseToken.Internal, string externalToken = "", int TimeOut = timeOut)
        {
            // The body is passed as null; for GET it is only written to the debug log.
            return await MakeRequest<TResult>(ReqType.Get, uri, null, useToken, externalToken, TimeOut);
        }

        /// <summary>
        /// Perform an HttpPost to a relative URI
        /// </summary>
        /// <typeparam name="TArg">Request type</typeparam>
        /// <typeparam name="TResult">Response type</typeparam>
        /// <param name="uri">Rest Service endpoint (the URI excluding the hostname part) : ie. /orders </param>
        /// <param name="deserialized">Request to be sent</param>
        /// <param name="useToken">Use the internal token, an custom token header or no token at all</param>
        /// <param name="externalToken">if empty, will use the internal token</param>
        /// <param name="TimeOut">timout in seconds</param>
        /// <returns></returns>
        public async Task<TResult> HttpPost<TArg, TResult>(string uri, TArg deserialized, UseToken useToken = UseToken.Internal, string externalToken = "", int TimeOut = timeOut)
        {
            return await MakeRequest<TResult>(ReqType.Post, uri, deserialized, useToken, externalToken, TimeOut);
        }

        private async Task GetToken()
        {
            try
            {
                var clientHandler = new HttpClientHandler();
                // Pass the handler to httpclient(from you are calling api)
                using (var client = new HttpClient(clientHandler))
                {
                    client.Timeout = TimeSpan.FromSeconds(15);
                    // When set, the callback accepts any server certificate. It is attached before
                    // the first request is sent on this handler.
                    if (_isSslDisabled)
                        clientHandler.ServerCertificateCustomValidationCallback += (sender, cert, chain, sslPolicyErrors) => { return true; };

                    // The full CdToken, with whatever credentials it holds, is the request body of
                    // the token call.
                    var serializedToken = await Task.Run(() => JsonConvert.SerializeObject(_token)).ConfigureAwait(false);

                    var content = new StringContent(serializedToken, Encoding.UTF8, "application/json");
                    var data = await client.PostAsync(_restTokenUrl, content).ConfigureAwait(false);
                    if (data.IsSuccessStatusCode)
                    {
                        var tokenData = await data.Content.ReadAsStringAsync().ConfigureAwait(false);
                        var cdToken = await Task.Run(() => JsonConvert.DeserializeObject<CdToken>(tokenData)).ConfigureAwait(false);
                        // The fields are copied into the existing instance instead of replacing
                        // it, so any other holder of the same CdToken sees the refreshed Data and
                        // ExpDate.
                        _token.Data = cdToken.Data;
                        _token.ExpDate = cdToken.ExpDate;
                    }
                    else
                    {
                        // Any non-2xx status becomes a plain Exception, which the catch below logs
                        // in debug mode and rethrows.
                        throw new Exception(
                            $"Http {nameof(GetToken)} Error: StatusCode: {data.StatusCode}, RequestMessage: {data.RequestMessage}");
                    }
                }
            }
            catch (Exception ex)
            {
                if (_isDebug)
                {
                    var mesg = "Exception in CdRestUtils GetToken: Message:" + ex.Message + " | InnerException:" + ex.InnerException?.Message;
                    Console.WriteLine(mesg);
                    Debug.WriteLine(mesg);
                }

                throw ex;
            }
        }

        /// <summary>
        /// HttpGet or HttpPost
        /// </summary>
        private enum ReqType { Get, Post }

        private async Task<TResult> MakeRequest<TResult>(ReqType reqType, string uri, object deserialized, UseToken useToken, string externalToken, int TimeOut)
        {
            // Request token
            string tokData = "";
            // Internal mode refreshes when Data is null or empty, or when ExpDate is at or before
            // the local DateTime.Now. The refreshed Data is then used as the bearer value.
            if (useToken == UseToken.Internal && (String.IsNullOrEmpty(_token.Data) || _token.ExpDate <= DateTime.Now))
            {
                await GetToken().ConfigureAwait(false);
                tokData = _token.Data;
            }
            else if (useToken == UseToken.External)
            {
                // This check runs before parsing, so an empty external token fails with this
                // message in both debug and normal mode.
                if (string.IsNullOrEmpty(externalToken)) throw new Exception("Exception in CdRestUtils Request: External Token is null or empty");
                try
                {
                    // ReadToken only parses the JWT. The result is used for nothing but its
                    // ValidTo, which is compared with UTC now. If the token is not a
                    // JwtSecurityToken, the cast yields null and the next line throws inside this
                    // try.
                    var readToken = new JwtSecurityTokenHandler().ReadToken(externalToken) as JwtSecurityToken;
                    if (readToken.ValidTo <= DateTime.UtcNow) throw new Exception("CdRestUtils " + (reqType == ReqType.Get ? "HttpGet" : "HttpPost") + ": token expired");
                    tokData = externalToken;
                }
                catch (Exception ex)
                {
                    // In debug mode the original exception propagates, including the "token
                    // expired" one. Otherwise every failure, expiry included, is replaced by the
                    // same "Error reading token" message.
                    if (_isDebug) throw ex;
                    throw new Exception("CdRestUtils " + (reqType == ReqType.Get ? "HttpGet" : "HttpPost") +
                                        ": Error reading token");
                }
            }
            else if (useToken == UseToken.None)
            {
                // No Authorization header is added for this mode.
                tokData = null;
            }
            else
            {
                // Reached by Internal mode when the cached token is still valid, so no refresh
                // call is made.
                tokData = _token.Data;
            }

            var clientHandler = new HttpClientHandler();
            // Pass the handler to httpclient(from you are calling api)
            using (var client = new HttpClient(clientHandler))
            {
                client.Timeout = TimeSpan.FromSeconds(TimeOut);
                if (_isSslDisabled) // Used to indicate local endpoints
                    clientHandler.ServerCertificateCustomValidationCallback += (sender, cert, chain, sslPolicyErrors) => { return true; };

                // Caps the buffered response at 99,999,999 bytes; a larger body makes the request
                // fail instead of being read.
                client.MaxResponseContentBufferSize = 99999999;
                // Internal and External modes both send "Bearer " plus the chosen token data.
                if (useToken != UseToken.None)
                    // Add token header
                    client.DefaultRequestHeaders.Add("Authorization", "Bearer " + tokData);

                // Setup the response
                var data = new HttpResponseMessage();
                // For GET the logged body is the JSON text "null", because no body object is
                // passed.
                if (_isDebug)
                {
                    var mesg = "CdRestUtils => Request sent to :" + _restUrl + uri + ", with the following data :" + JsonConvert.SerializeObject(deserialized);
                    Console.WriteLine(mesg);
                    Debug.WriteLine(mesg);
                }

                if (reqType == ReqType.Get)
                {
                    data = await client.GetAsync(_restUrl + uri).ConfigureAwait(false);
                }
                else if (reqType == ReqType.Post)
                {
                    var serialized = await Task.Run(() => JsonConvert.SerializeObject(deserialized)).ConfigureAwait(false);
                    var content = new StringContent(serialized, Encoding.UTF8, "application/json");
                    data = await client.PostAsync(_restUrl + uri, content).ConfigureAwait(false);
                }

                // Only 2xx responses are read; any other status throws a plain Exception built
                // from the status code and request.
                if (data.IsSuccessStatusCode)
                {
                    var jsonResponse = await data.Content.ReadAsStringAsync().ConfigureAwait(false);
                    
                    if (jsonResponse != null)
                    {
                        try
                        {
                            if (_isDebug)
                            {
                                var mesg = "CdRestUtils => Response from :" + _restUrl + uri + ", with the following data :" + jsonResponse;
                                Console.WriteLine(mesg);
                                Debug.WriteLine(mesg);
                            }

                            // If the body cannot be turned into TResult, control moves to the
                            // catch. There the same body is read as an error object.
                            return await Task.Run(() => JsonConvert.DeserializeObject<TResult>(jsonResponse)).ConfigureAwait(false);
                        }
                        catch (Exception) // When error throw back CdRestResException from inner sub endpoint exceptions
                        {
                            // The server's error JSON is mapped onto Id, SupportId and Msg and
                            // thrown. If this second parse also fails, its own exception
                            // propagates instead.
                            var res = await Task.Run(() => JsonConvert.DeserializeObject<CdRestResException>(jsonResponse)).ConfigureAwait(false);
                            throw res;
                        }
                    }
                    // Reached only when the read content is null, returning null or zero for
                    // TResult.
                    return default(TResult);
                }
                else
                {
                    throw new Exception(
                        $"Http Error in {nameof(CdRestUtils)}: {(reqType == ReqType.Get ? "HttpGet" : "HttpPost")} Error: StatusCode: {data.StatusCode}, RequestMessage: {data.RequestMessage}");
                }
            }
        }
    }
}
