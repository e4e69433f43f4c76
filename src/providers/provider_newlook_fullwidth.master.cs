/*
 * Master page for provider screens that sends visitors without a provider account in session to
 * the login page, and on first load fills a dropdown with that account's professionals. Each click
 * handler reads the dropdown's current value and redirects with accountid and professionalid in
 * the query string, so the next page's first load rebuilds the selection. Redirects end the
 * request with ThreadAbortException, which the exception filters let through; other errors are
 * emailed through the user profile service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

public partial class providers_provider_newlook_fullwidth : System.Web.UI.MasterPage
{
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }
    protected HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }
    UserProfileService userprofileservice = new UserProfileService();

    public int ProfessionalID
    {
        // Kept in view state so it survives postbacks; reads 0 until set.
        get { return (ViewState["ProfessionalID"] as int? ?? default(int)); }
        set { ViewState["ProfessionalID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

        try
        {

            // Only type=createnew lets a visitor without the session key through; the redirect
            // throws ThreadAbortException, which the filter below does not catch, so the rest of
            // the method is skipped.
            if (Session["petlogProvider"] == null)
            {
                if (Request.QueryString["type"] != "createnew")
                {
                    Response.Redirect("~/providers/Login.aspx");
                }
            }
            if (Request.QueryString["view"] != null)
            {
                if (Request.QueryString["view"].ToString() == "appointments" || Request.QueryString["view"].ToString() == "clients")
                {
                    wizardmenuctrl.Visible = false;
                }

            }

            // Binding only on first load keeps a rebind from resetting the user's selection before
            // the change handlers read it.
            if (IsPostBack == false)
            {
                loadformdata();
            }
        }
        catch (Exception ex) when (!(ex is ThreadAbortException))
        {
            userprofileservice.Sendemailwithexception(ex.Message, ex.StackTrace);
        }
    }

    public static string GetBasePath(System.Web.UI.Page page)
    {
        // If you need "https" support, try looking at page.Request.Url.Scheme
        // instead of explicitly indicating protocol in the string directly.
        string result = "http://" + page.Request.Url.Host +
            page.Request.ApplicationPath;

        // Make sure trailing '/' is appended.
        if (!result.EndsWith("/"))
            result += "/";

        return result;
    }




    private void loadformdata()
    {
        try
        {

            // A query accountid replaces the session account only when that account's email
            // matches the signed-in user's name; a non-numeric value makes int.Parse throw into
            // the catch below.
            if (Request.QueryString["accountid"] != null && new PetDataContext().Accounts.Any(o => o.id == int.Parse(Request.QueryString["accountid"].ToString()) && o.email == Page.User.Identity.Name))
            {

                Session["petlogProvider"] = Request.QueryString["accountid"].ToString();
            }
            PetDataContext pdc = new PetDataContext();
            // If the session key is missing or no account has that id, ToString or First throws
            // and the error is emailed, leaving the dropdown unbound.
            Account account = pdc.Accounts.Where(o => o.id == int.Parse(Session["petlogProvider"].ToString())).First();

            // Sorted by full name, so Ann Lee comes before Bob Ray whatever their ids.
            practicesDropDown.DataSource = account.Professionals.Select(p => new { p.id, name = p.firstname + " " + p.lastname }).OrderBy(s => s.name);

            practicesDropDown.DataBind();

            // The query's professionalid is selected only if it belongs to this account; otherwise
            // the list's default selection stays.
            if (Request.QueryString["professionalid"] != null && practicesDropDown.Items.FindByValue(Request.QueryString["professionalid"].ToString()) != null)
            {
                practicesDropDown.Items.FindByValue(Request.QueryString["professionalid"].ToString()).Selected = true;
            }
            // With an empty list the parse throws, so ProfessionalID stays 0.
            ProfessionalID = int.Parse(practicesDropDown.SelectedValue);
        }
        catch (Exception ex)
        {
            userprofileservice.Sendemailwithexception(ex.Message, ex.StackTrace);
        }
    }


    protected void practicesDropDown_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {

            // Empty strings send any other view to the providers folder's default page with only
            // the two ids.
            string viewstr = "";
            string pagestr = "";
            if (Request.QueryString["view"] != null)
            {
                if (Request.QueryString["view"].ToString() == "appointments")
                {
                    viewstr = "&view=appointments";
                    pagestr = "add_appointments.aspx";
                }
            }
            if (Request.QueryString["view"] != null)
            {
                if (Request.QueryString["view"].ToString() == "clients")
                {
                    viewstr = "&view=clients";
                    pagestr = "clients.aspx";
                }
            }
            // The query accountid wins over the session one; account 5, professional 9 and
            // view=clients give
            // ~/providers/clients.aspx?accountid=5&professionalid=9&view=clients.
            string accountidstr = (string)Session["petlogProvider"];
            if (Request.QueryString["accountid"] != null)
            {
                accountidstr = Request.QueryString["accountid"].ToString();
            }
            ProfessionalID = int.Parse(practicesDropDown.SelectedValue);
            Response.Redirect("~/providers/" + pagestr + "?accountid=" + accountidstr + "&professionalid=" + ProfessionalID.ToString() + viewstr);
        }
        catch (Exception ex) when (!(ex is ThreadAbortException))
        {
            userprofileservice.Sendemailwithexception(ex.Message, ex.StackTrace);
        }
    }
    protected void LinkLogout_Click(object sender, EventArgs e)
    {
        try
        {
            // Removing the keys clears them for the rest of this request, since Abandon only takes
            // effect when the request ends.
            Session.Remove("petlogProvider");
            Session.Remove("petadmin");
            Session.Abandon();
            System.Web.Security.FormsAuthentication.SignOut();
            Response.Redirect("~/providers/Login.aspx");
        }
        catch (Exception ex) when (!(ex is ThreadAbortException))
        {
            userprofileservice.Sendemailwithexception(ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// This and the three handlers below use the session account id, ignoring any accountid in the
    /// query, and differ only in target page and view.
    /// </summary>
    protected void staff_onserverclick(object sender, EventArgs e)
    {
        try
        {
            ProfessionalID = int.Parse(practicesDropDown.SelectedValue);
            Response.Redirect("~/providers/default.aspx?accountid=" + Session["petlogProvider"] + "&professionalid=" + ProfessionalID.ToString() + "&view=profile");
        }
        catch (Exception ex) when (!(ex is ThreadAbortException))
        {
            userprofileservice.Sendemailwithexception(ex.Message, ex.StackTrace);
        }
    }

    protected void practiceinfo_onserverclick(object sender, EventArgs e)
    {
        try
        {
            ProfessionalID = int.Parse(practicesDropDown.SelectedValue);
            Response.Redirect("~/providers/default.aspx?accountid=" + Session["petlogProvider"] + "&professionalid=" + ProfessionalID.ToString() + "&view=info");
        }
        catch (Exception ex) when (!(ex is ThreadAbortException))
        {
            userprofileservice.Sendemailwithexception(ex.Message, ex.StackTrace);
        }
    }

    protected void clients_onserverclick(object sender, EventArgs e)
    {
        try
        {
            ProfessionalID = int.Parse(practicesDropDown.SelectedValue);
            Response.Redirect("~/providers/clients.aspx?accountid=" + Session["petlogProvider"] + "&professionalid=" + ProfessionalID.ToString() + "&view=clients");
        }
        catch (Exception ex) when (!(ex is ThreadAbortException))
        {
            userprofileservice.Sendemailwithexception(ex.Message, ex.StackTrace);
        }
    }

    protected void calendar_onserverclick(object sender, EventArgs e)
    {
        try
        {
            ProfessionalID = int.Parse(practicesDropDown.SelectedValue);
            // Passing true ends the response just as the one-argument overload does.
            Response.Redirect("~/providers/add_appointments.aspx?accountid=" + Session["petlogProvider"] + "&professionalid=" + ProfessionalID.ToString() + "&view=appointments", true);
        }
        catch (Exception ex) when (!(ex is ThreadAbortException))
        {
            userprofileservice.Sendemailwithexception(ex.Message, ex.StackTrace);
        }
    }
}
