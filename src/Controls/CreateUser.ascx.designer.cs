public partial class Controls_CreateUser
{
    protected global::System.Web.UI.WebControls.Panel loginPanel;
    protected global::System.Web.UI.WebControls.TextBox email;
    protected global::System.Web.UI.WebControls.TextBox password;
    protected global::System.Web.UI.WebControls.Button loginButton;
    protected global::System.Web.UI.WebControls.Label message;
}
