using System.Web.UI.WebControls;

public partial class Controls_CreateUser
{
    protected Panel loginPanel;
    protected TextBox email;
    protected TextBox password;
    protected Button loginButton;
    protected Label message;
}
