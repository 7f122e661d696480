/*
 * Searches tenders by ending date, passing the from and to dates the buyer types into two text
 * boxes to TendersByEdate. Nothing is bound on load. Search and each page change parse both boxes
 * and rebind the grid via fillgrid. After binding, assigned tenders have their bid button replaced
 * by a label. The "as" row command opens Tender_Bidding.aspx for the chosen tender.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Buyer_TendersByEndingDate : System.Web.UI.Page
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

    }
    #region methods
    public void fillgrid(DateTime from,DateTime to)
    {
        grvEndDate.DataSource = d.TendersByEdate(from,to);
        grvEndDate.DataBind();
    }
    #endregion
    protected void grvEndDate_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvEndDate.PageIndex = e.NewPageIndex;
        // The dates are parsed again from the text boxes rather than stored, so editing them
        // before paging changes the results.
        fillgrid(Convert.ToDateTime(txtEndFrom.Text),Convert.ToDateTime(txtEndTo.Text));
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // Convert.ToDateTime parses with the current culture, so the boxes must hold dates in a
        // form that culture accepts.
        DateTime endfrom = Convert.ToDateTime(txtEndFrom.Text);
        DateTime endto = Convert.ToDateTime(txtEndTo.Text);
        fillgrid(endfrom,endto);
    }
    protected void grvEndDate_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int tid = Convert.ToInt16(e.CommandArgument);
        if (e.CommandName == "as")
        {
            Response.Redirect("~/Buyer/Tender_Bidding.aspx?TenderId=" + tid);
        }
    }
    protected void grvEndDate_DataBound(object sender, EventArgs e)
    {
        // Runs after every bind and makes one status query per displayed row.
        for (int i = 0; i < grvEndDate.Rows.Count; i++)
        {
            int tndid = Convert.ToInt16(grvEndDate.DataKeys[i].Value);
            Button btn = (Button)grvEndDate.Rows[i].FindControl("btnBid");
            Label lbl = (Label)grvEndDate.Rows[i].FindControl("lblBid");

            if (d.TenderStatus(tndid).Rows[0]["BidStatus"].ToString() == "Bidding Done")
            {
                btn.Visible = false;
                lbl.Visible = true;
                lbl.Text = "Tender Assigned";
            }
        }

    }
}
