using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class providers_provider_newlook_fullwidth
{
    protected DropDownList practicesDropDown;
    protected HtmlGenericControl wizardmenuctrl;
    protected HtmlAnchor staff;
    protected HtmlAnchor practiceinfo;
    protected HtmlAnchor clients;
    protected HtmlAnchor calendar;
    protected LinkButton LinkLogout;
}
