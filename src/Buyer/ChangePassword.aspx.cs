/*
 * Lets the logged-in user change their password. The old password entered must exactly match the
 * stored one before the data layer is asked to replace it. A request with no user in session is
 * sent to the home page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Buyer_ChangePassword : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack || Session["UserAuthentication"] == null)
        {
            if (Session["UserAuthentication"] == null)
            {
                Session.Abandon();
                Response.Redirect("~/Home.aspx");

                Response.Cache.SetExpires(DateTime.Now.AddMinutes(-1));
                Response.Cache.SetCacheability(HttpCacheability.NoCache);
                Response.Cache.SetNoStore();
            }
        }
    }
    protected void btnCP_Click(object sender, EventArgs e)
    {
        String pwd1 = txtOldpwd.Text;
        String pwd2 = txtNewpwd.Text;

        // Relies on Page_Load having redirected any request with no user in session; the password
        // lookup must return at least one row.
        String Uname = Session["UserAuthentication"].ToString();
        String pwd = d.UPassword(Uname).Rows[0]["Password"].ToString();
        // Plain ordinal string comparison, so case and spaces must match the stored value exactly.
        if (pwd == pwd1)
        {
            // A wrong old password and a failed update both show the same message.
            int i = d.Changepassword(pwd1, pwd2, Uname);
            if (i > 0)
            {
                Label1.Text = "Password Successfully Changed";
            }
            else
            {
                Label1.Text = "Password not Changed";
            }
        }
        else
        {
            Label1.Text = "Password not Changed";
        }
    }
    protected void btnCP1_Click(object sender, EventArgs e)
    {
        // Clears all three boxes, including the confirmation box that the change handler does not
        // read.
        txtOldpwd.Text = "";
        txtNewpwd.Text = "";
        txtConfipwd.Text = "";
    }
}
