public partial class providers_provider_newlook_fullwidth
{
    protected global::System.Web.UI.WebControls.DropDownList practicesDropDown;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl wiardmenuctrl;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor staff;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor pactinfo;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor clients;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor calendar;
    protected global::System.Web.UI.WebControls.LinkButton LinkLogout;
}
