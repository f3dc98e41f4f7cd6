/// <summary>
/// Builds the shared head markup for pages that use this master: a favicon link, a fixed list of
/// script tags and two stylesheet links, assembled as one string containing placeholder tokens in
/// angle brackets. OnPreRender calls getExtFilesHTML and puts the result into the ltHeader literal
/// before the base prerender runs. Pages derived from BasePage can set MasterPageStrictMode to drop
/// four script tags from that list, while all other pages get the full list. The tokens are
/// resolved in a single CUtils.ReplaceApplicationTokens call at the end.
/// </summary>
public class Base_Global : System.Web.UI.MasterPage {
    
    protected System.Web.UI.WebControls.Literal ltHeader;
    
    protected System.Web.UI.WebControls.ContentPlaceHolder Head;
    
    protected System.Web.UI.WebControls.ContentPlaceHolder Content;
    
    /// <summary>
    /// Casts the request's profile to DefaultProfile, so a profile of another type makes the cast
    /// throw.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// Casts the running application to the generated global_asax type, so the cast throws if the
    /// context holds another type.
    /// </summary>
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    
    protected void Page_Load(object sender, System.EventArgs e) {
    
    }
    
    protected override void OnPreRender(System.EventArgs e) {
        
        // This is assigned on every request during prerender, so it replaces any text set on
        // ltHeader earlier in the page lifecycle.
        ltHeader.Text = getExtFilesHTML ();

        base.OnPreRender(e);
    }
    
    string getExtFilesHTML() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();

        bool strictMode = false;

        if (this.Page is BasePage)
        {
            strictMode = ((BasePage)this.Page).MasterPageStrictMode;
        }
        
        sb.AppendLine("<link rel=\"shortcut icon\" href=\"<SITE_URL><IMAGE_SKIN_PATH>icons/favicon.ico?v=<APP_VERSION>&pc=<PROJECT_CACHE_VERSION>\" type=\"image/x-icon\" />");
        

        // Tags are written in this order, and browsers run plain script tags in document order, so
        // jQuery must stay ahead of the plugins that follow it.
        sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\" src=\"<SITE_URL>javascript/general/jquery-1.9.1.min.js?v=<APP_VERSION>&pc=<PROJECT_CACHE_VERSION>\"></script>");
        sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\" src=\"<SITE_URL>javascript/general/json2.js?v=<APP_VERSION>&pc=<PROJECT_CACHE_VERSION>\"></script>");
        sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\" src=\"<SITE_URL>javascript/general/jquery.noty.packaged.min.js?v=<APP_VERSION>&pc=<PROJECT_CACHE_VERSION>\"></script>");
        sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\" src=\"<SITE_URL>javascript/general/jquery.noty.default-theme.js?v=<APP_VERSION>&pc=<PROJECT_CACHE_VERSION>\"></script>");
        sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\" src=\"<SITE_URL>javascript/general/modernizr.custom.min.js?v=<APP_VERSION>&pc=<PROJECT_CACHE_VERSION>\"></script>");
        sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\" src=\"<SITE_URL>javascript/general/jquery.debounce-1.0.5.js?v=<APP_VERSION>&pc=<PROJECT_CACHE_VERSION>\"></script>");
        sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\" src=\"<SITE_URL>javascript/general/jquery.url.js?v=<APP_VERSION>&pc=<PROJECT_CACHE_VERSION>\"></script>");
        sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\" src=\"<SITE_URL>javascript/general/jquery.blockUI.js?v=<APP_VERSION>&pc=<PROJECT_CACHE_VERSION>\"></script>");
        sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\" src=\"<SITE_URL>javascript/general/date-format.js?v=<APP_VERSION>&pc=<PROJECT_CACHE_VERSION>\"></script>");
        sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\" src=\"<SITE_URL>javascript/general/moment.min.js?v=<APP_VERSION>&pc=<PROJECT_CACHE_VERSION>\"></script>");
        if (!strictMode) {
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\" src=\"<SITE_URL>javascript/global/constants.js?v=<APP_VERSION>&pc=<PROJECT_CACHE_VERSION>\"></script>");
            // Unlike the other URLs, this one has no <SITE_URL> token, so the browser resolves it
            // against the current page's URL.
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\" src=\"DYNAMIC_22.generated?v=<APP_VERSION>&pc=<PROJECT_CACHE_VERSION>\"></script>    <!--Generated Entities JS (preprocess)-->");
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\" src=\"<SITE_URL>javascript/global/util.js?v=<APP_VERSION>&pc=<PROJECT_CACHE_VERSION>\"></script>");
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\" src=\"<SITE_URL>javascript/global/cache.js?v=<APP_VERSION>&pc=<PROJECT_CACHE_VERSION>\"></script>");
        }
        sb.AppendLine("<link rel=\"Stylesheet\" type=\"text/css\" href=\"<SITE_URL>style/general/noty-buttons.css?v=<APP_VERSION>&pc=<PROJECT_CACHE_VERSION>\" />    ");
        sb.AppendLine("<link rel=\"Stylesheet\" type=\"text/css\" href=\"<SITE_URL>style/skin/<SKIN_NAME>/private.css?v=<APP_VERSION>&pc=<PROJECT_CACHE_VERSION>\" />");
        

        // Tokens are replaced once over the whole string rather than per tag, so every tag gets
        // the same values.
        return CUtils.ReplaceApplicationTokens(sb.ToString());
    }
}
