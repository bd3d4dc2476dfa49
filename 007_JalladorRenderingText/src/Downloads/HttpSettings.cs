namespace Downloads;

using System;
using System.Net.Http;

internal static partial class HttpSettings
{
    internal static readonly Lazy<HttpClient> Client;

    internal static readonly string BaseAddress;

    internal static readonly string AccessKey;

    internal static readonly string ContentType;

    internal static int RetryCount;
}
