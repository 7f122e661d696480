/*
 * Lists tenders for one date taken from the "Udate" query string value, in a paged grid. A request
 * with no user in session is sent to the home page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Buyer_DatewiseTenders : System.Web.UI.Page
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
            // "Udate" must be present and parse as a date in the server culture. A missing value
            // makes ToString throw, and unreadable text makes Convert.ToDateTime throw.
            DateTime d2 = Convert.ToDateTime(Request.QueryString["Udate"].ToString());
            fillgrid(d2);
        }
    }
    public void fillgrid(DateTime date)
    {
        grvDate.DataSource = d.DatewiseTenders(date);
        grvDate.DataBind();
    }
    protected void grvDate_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvDate.PageIndex = e.NewPageIndex;
        // The date is read from the query string again on each page change instead of being kept
        // in page state.
        fillgrid(Convert.ToDateTime(Request.QueryString["Udate"].ToString()));
    }
}
