namespace Downloads;

using System;
using System.Net.Http;

internal static partial class HttpSettings
{
    internal static readonly Lazy<HttpClient> Client = new Lazy<HttpClient>(() => new HttpClient());

    // When set (e.g. http://127.0.0.1:8000), downloads go to this server instead of the URL's own host.
    internal static readonly string BaseAddress = Environment.GetEnvironmentVariable("DOWNLOADS_BASE_ADDRESS");

    internal static readonly string AccessKey;

    internal static readonly string ContentType;

    internal static int RetryCount;
}
