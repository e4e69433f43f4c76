using System.Linq;
using System.Web;

public class PetService
{
    // A provider whose Forms cookie is still valid gets the session back.
    public void isLoggedProvider(HttpContext context)
    {
        if (context.Session["petlogProvider"] == null && context.User != null && context.User.Identity.IsAuthenticated)
        {
            string email = context.User.Identity.Name;
            Account account = new PetDataContext().Accounts.FirstOrDefault(a => a.email == email);
            if (account != null)
            {
                context.Session["petlogProvider"] = account.id.ToString();
            }
        }
    }
}
