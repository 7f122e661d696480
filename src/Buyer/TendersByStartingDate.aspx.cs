/*
 * Searches tenders whose starting date falls within a from–to range typed by the buyer and shows
 * them in a paged grid. A row's button leads to the bidding page. After each bind, rows whose
 * bidding is done show "Tender Assigned" in place of the bid button. The grid stays empty until
 * the first search.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Buyer_TendersByStartingDate : System.Web.UI.Page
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
    /// <summary>
    /// The range bounds go to the data layer in the order given; this method does not check that
    /// from comes before to.
    /// </summary>
    public void fillgrid(DateTime from, DateTime to)
    {
        grvStartDate.DataSource = d.TendersBySdate(from, to);
        grvStartDate.DataBind();
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // Both boxes must hold dates the server culture can read; blank or unreadable text makes
        // Convert.ToDateTime throw.
        DateTime startfrom = Convert.ToDateTime(txtStartFrom.Text);
        DateTime startto = Convert.ToDateTime(txtStartTo.Text);

        fillgrid(startfrom, startto);
    }
    protected void grvStartDate_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvStartDate.PageIndex = e.NewPageIndex;
        // Paging parses the boxes again, so edited text is used even if no new search was run.
        fillgrid(Convert.ToDateTime(txtStartFrom.Text), Convert.ToDateTime(txtStartTo.Text));
    }
    protected void grvStartDate_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The argument is converted before the command name is checked, so each command that
        // reaches this handler must carry a numeric argument that fits a 16-bit integer.
        int Tid = Convert.ToInt16(e.CommandArgument);
        if (e.CommandName == "as")
        {
            Response.Redirect("~/Buyer/Tender_Bidding.aspx?TenderId=" + Tid);
        }
    }
    protected void grvStartDate_DataBound(object sender, EventArgs e)
    {
        for (int i = 0; i < grvStartDate.Rows.Count; i++)
        {
            int Tid = Convert.ToInt16(grvStartDate.DataKeys[i].Value);
            Button btnBid = (Button)grvStartDate.Rows[i].FindControl("btnBid");
            Label lblBid = (Label)grvStartDate.Rows[i].FindControl("lblBid");

            // One status query per displayed row; the result must hold a row, or indexing Rows[0]
            // throws.
            String Status = d.TenderStatus(Tid).Rows[0]["BidStatus"].ToString();
            if (Status == "Bidding Done")
            {
                btnBid.Visible = false;
                lblBid.Visible = true;
                lblBid.Text = "Tender Assigned";
            }
        }
    }
}
