/*
 * Lists the tenders that are active for today's date in a paged grid and sends the buyer to the
 * bidding page for a chosen tender. Visitors with no user in session are sent to the home page.
 * After each bind, every row's bid status is looked up, and rows whose bidding is done show a
 * label in place of the bid button.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Buyer_ActiveTenders : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    /// <summary>
    /// Set when the page object is built, once per request, as today's date at midnight formatted
    /// in the server culture; the data layer receives this string, not a DateTime.
    /// </summary>
    string date = System.DateTime.Today.ToString();
    protected void Page_Load(object sender, EventArgs e)
    {
        // On a postback with a logged-in user nothing is rebound here; the grid keeps its rows
        // from view state.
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
            fillgrid(date);
        }
    }
    public void fillgrid(String d1)
    {
        grvActiveTenders.DataSource = d.ActiveTenders(d1);
        grvActiveTenders.DataBind();
    }
    protected void grvActiveTenders_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvActiveTenders.PageIndex = e.NewPageIndex;
        // Today's date is formatted again here rather than reusing the field, which holds the same
        // value for this request.
        fillgrid(DateTime.Today.ToString());
    }
    protected void grvActiveTenders_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The argument is converted before the command name is checked, so every command that
        // reaches this handler must carry a numeric argument that fits a 16-bit integer (at most
        // 32767).
        int Tid = Convert.ToInt16(e.CommandArgument);
        if (e.CommandName == "as")
        {
            Response.Redirect("~/Buyer/Tender_Bidding.aspx?TenderId=" + Tid);
        }
    }
    protected void grvActiveTenders_DataBound(object sender, EventArgs e)
    {
        for (int i = 0; i < grvActiveTenders.Rows.Count; i++)
        {
            int Tid = Convert.ToInt16(grvActiveTenders.DataKeys[i].Value);
            Button btnBid = (Button)grvActiveTenders.Rows[i].FindControl("btnBid");
            Label lblBid = (Label)grvActiveTenders.Rows[i].FindControl("lblBid");

            // Runs one status query for each row on the current page; the result must have at
            // least one row, or indexing Rows[0] throws.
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
