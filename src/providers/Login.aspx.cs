/*
 * Redirects a visitor who already has a provider account in session to the provider area; the
 * service check runs first, and otherwise the page is left to render normally.
 */
using System;
using System.Data.Linq.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.Profile;

public partial class LoginPage : System.Web.UI.Page
{
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }
    protected HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        PetService petservice = new PetService();
        petservice.isLoggedProvider(Context);

        if (Session["petlogProvider"] != null)
        {
            Response.Redirect("~/providers/");
        }
    }
}
