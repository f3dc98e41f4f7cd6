/// <summary>
/// Base ASP.NET page type carrying a settable MasterPageStrictMode flag for derived pages.
/// </summary>
public class BasePage : System.Web.UI.Page {

    public bool MasterPageStrictMode { get; set; }
}
