/*
 * Signs a buyer in: it loads the stored password for the typed email and, on an exact match, puts
 * the email in Session["UserAuthentication"] and redirects to the buyer home page; otherwise it
 * shows an error message.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Home : System.Web.UI.Page
{
    DAL d = new DAL();
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        DataTable dt = d.UPassword(txtEmail.Text);
        if (dt.Rows.Count > 0 && dt.Rows[0]["Password"].ToString() == txtPassword.Text)
        {
            Session["UserAuthentication"] = txtEmail.Text;
            Response.Redirect("~/Buyer/Buyer_Homepage.aspx");
        }
        else
        {
            lblMsg.Text = "Invalid email or password";
        }
    }
}
