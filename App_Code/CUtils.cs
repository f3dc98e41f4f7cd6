/// <summary>
/// Expands placeholder tokens in text: &lt;SITE_URL&gt; becomes the application's virtual root
/// path, and four other tokens take their values from same-named appSettings keys.
/// </summary>
public static class CUtils {

    public static string ReplaceApplicationTokens(string text) {
        string siteUrl = System.Web.HttpRuntime.AppDomainAppVirtualPath;
        // Adds a trailing slash, so "/app" becomes "/app/" while a root "/" stays unchanged.
        if (!siteUrl.EndsWith("/")) {
            siteUrl += "/";
        }
        System.Text.StringBuilder sb = new System.Text.StringBuilder(text);
        sb.Replace("<SITE_URL>", siteUrl);
        foreach (string key in new string[] { "IMAGE_SKIN_PATH", "SKIN_NAME", "APP_VERSION", "PROJECT_CACHE_VERSION" }) {
            sb.Replace("<" + key + ">", System.Web.Configuration.WebConfigurationManager.AppSettings[key]);
        }
        return sb.ToString();
    }
}
