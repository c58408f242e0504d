/*
 * Merges a short host override into a base URL. When the base host has exactly three dot-separated
 * labels and the first starts with nxserver, each non-empty override label replaces the label at
 * the same position. Otherwise, including an empty override or a URL that fails to parse, the base
 * URL comes back unchanged.
 */
using System;
using System.Linq;
using WelraRix.Base.Extensions;

namespace WelraRix.Base.Helpers
{
    public class UrlHelper
    {
        public static string GenerateCombinedUrl(string baseURL, string overrideUrl)
        {
            try
            {
                if (!overrideUrl._HasValue())
                {
                    return baseURL;
                }

                if (baseURL.Contains('.'))
                {
                    var baseUri = new Uri(baseURL);

                    var baseParts = baseUri.Host.Split('.');
                    var overrideParts = overrideUrl.Split('.');

                    if (baseParts.Length == 3 && baseParts[0].StartsWith("nxserver", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // With host nxserverA.b.c and override nxserverZ.., only the first label
                        // changes, giving nxserverZ.b.c; override labels past the third are
                        // ignored.
                        for (int i = 0; i < baseParts.Length && i < overrideParts.Length; i++)
                        {
                            if (overrideParts[i]._HasValue())
                            {
                                baseParts[i] = overrideParts[i];
                            }
                        }

                        var uriBld = new UriBuilder(baseUri);

                        uriBld.Host = String.Join(".", baseParts);
                        return uriBld.Uri.ToString();
                    }
                }

                return baseURL;
            }
            catch
            {
                return baseURL;
            }
        }
    }
}
