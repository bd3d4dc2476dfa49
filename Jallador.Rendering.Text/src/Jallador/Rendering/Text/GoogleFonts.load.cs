namespace Jallador.Rendering.Text
{
    using System;
    using System.IO;
    using System.Net.Http;

    public static partial class GoogleFonts
    {
        // Downloaded font files are kept here, each under its own file name.
        internal static string cacheFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Jallador", "GoogleFonts");

        // Gives the font of one variant: from the cache folder if it is there, else downloaded once from url
        // (through Downloads.HttpSettings: its client, its BaseAddress instead of the URL's host, RetryCount retries).
        internal static Font load(string family, string variant, string url, string fileName)
        {
            var file = Path.Combine(cacheFolder, fileName);
            if (!File.Exists(file))
            {
                var address = Downloads.HttpSettings.BaseAddress == null ? new Uri(url) : new Uri(new Uri(Downloads.HttpSettings.BaseAddress), new Uri(url).PathAndQuery);
                var bytes = download(address);
                Directory.CreateDirectory(cacheFolder);
                File.WriteAllBytes(file, bytes);
            }
            return new Font(file);
        }

        static byte[] download(Uri address)
        {
            for (var attempt = 0; ; attempt++)
            {
                try
                {
                    using var response = Downloads.HttpSettings.Client.Value.Send(new HttpRequestMessage(HttpMethod.Get, address));
                    response.EnsureSuccessStatusCode();
                    using var content = new MemoryStream();
                    response.Content.ReadAsStream().CopyTo(content);
                    return content.ToArray();
                }
                catch (HttpRequestException) when (attempt < Downloads.HttpSettings.RetryCount)
                {
                }
            }
        }
    }
}
