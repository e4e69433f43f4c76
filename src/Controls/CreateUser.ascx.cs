/*
 * Signs a provider in. The login panel shows only when Type is "Login", and the button looks for
 * an account whose email and password both match exactly. On a match it sets a Forms cookie that
 * does not persist and the petlogProvider session id, then redirects.
 */
using System;
using System.Linq;
using System.Web.Security;

public partial class Controls_CreateUser : System.Web.UI.UserControl
{
    public string Type { get; set; }

    protected void Page_Load(object sender, EventArgs e)
    {
        loginPanel.Visible = Type == "Login";
    }

    protected void loginButton_Click(object sender, EventArgs e)
    {
        if (email.Text == "" || password.Text == "")
        {
            message.Text = "Please enter your email and password.";
            return;
        }
        Account account = new PetDataContext().Accounts.FirstOrDefault(a => a.email == email.Text && a.password == password.Text);
        if (account == null)
        {
            message.Text = "The email or password is wrong.";
            return;
        }
        FormsAuthentication.SetAuthCookie(email.Text, false);
        // PetService puts this key back from the cookie when the session has lost it.
        Session["petlogProvider"] = account.id.ToString();
        Response.Redirect("~/providers/?accountid=" + account.id);
    }
}
