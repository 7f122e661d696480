/*
 * Lists tenders that match a title passed in the query string. The grid is bound once on the first
 * request and rebound with the same query-string title whenever the buyer changes page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Buyer_SearchTender : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["UserAuthentication"] == null)
        {
            Session.Abandon();
            Response.Redirect("~/Home.aspx");
            this.Response.Cache.SetExpires(DateTime.Now.AddMinutes(-1));
            this.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            this.Response.Cache.SetNoStore();
        }
        if (IsPostBack == false)
        {
            // Title is null when the query string lacks it, and the value is passed on to
            // SearchTender unchanged.
            string title = Request.QueryString["Title"];
            fillgrid(title);
        }

    }
    #region methods
    public void fillgrid(string title)
    {
        grvTitle.DataSource = d.SearchTender(title);
        grvTitle.DataBind();
    }
    #endregion
    protected void grvTitle_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new page index must be set before rebinding so that the grid renders that page.
        grvTitle.PageIndex = e.NewPageIndex;
        fillgrid(Request.QueryString["Title"]);
    }
}
