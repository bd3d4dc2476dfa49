namespace Downloads;

using System;
using System.Net.Http;

internal static partial class HttpSettings
{
    internal static readonly Lazy<HttpClient> Client = new Lazy<HttpClient>(() =>
    {
        var client = new HttpClient();
        if (ContentType != null) client.DefaultRequestHeaders.Accept.ParseAdd(ContentType);
        if (AccessKey != null) client.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", AccessKey);
        return client;
    });

    // When set (e.g. http://127.0.0.1:8000), downloads go to this server instead of the URL's own host.
    internal static readonly string BaseAddress = Environment.GetEnvironmentVariable("DOWNLOADS_BASE_ADDRESS");

    internal static readonly string AccessKey = Environment.GetEnvironmentVariable("DOWNLOADS_ACCESS_KEY");

    internal static readonly string ContentType = Environment.GetEnvironmentVariable("DOWNLOADS_CONTENT_TYPE");

    internal static int RetryCount;
}
