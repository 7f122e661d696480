/*
 * Shows the archived tenders in a paged grid, bound on first load and again on every page change.
 * A request with no user in session is abandoned and sent to the home page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Buyer_ArchieveTenders : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    protected void Page_Load(object sender, EventArgs e)
    {
        // On a postback with a logged-in user nothing is rebound here; paging rebinds through its
        // own handler.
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
            fillgrid();
        }
    }
    public void fillgrid()
    {
        grvArchieveTenders.DataSource = d.ArchieveTenders();
        grvArchieveTenders.DataBind();
    }
    protected void grvArchieveTenders_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvArchieveTenders.PageIndex = e.NewPageIndex;
        // Queries the data layer again with no filter, because the grid does not keep its full
        // data source between requests.
        fillgrid();
    }
}
