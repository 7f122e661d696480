/*
 * Searches tenders by a company name typed by the buyer and shows them in a paged grid. A row's
 * button leads to the bidding page. The grid stays empty until the first search. After each bind,
 * rows whose bidding is done show "Tender Assigned" in place of the bid button.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Buyer_TendersByCompany : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    protected void Page_Load(object sender, EventArgs e)
    {
        // No grid is bound on first load; results appear only after a search.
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
    public void fillgrid(string compnm)
    {
        grvCompany.DataSource = d.TendersByCompany(compnm);
        grvCompany.DataBind();
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        String compnm = txtCompanyName.Text;
        fillgrid(compnm);
    }
    protected void grvCompany_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvCompany.PageIndex = e.NewPageIndex;
        // Paging uses whatever the text box holds now, which may differ from the text used for the
        // last search.
        fillgrid(txtCompanyName.Text);
    }
    protected void grvCompany_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The argument is converted before the command name is checked, so each command that
        // reaches this handler must carry a numeric argument within the 16-bit range.
        int Tid = Convert.ToInt16(e.CommandArgument);
        if (e.CommandName == "as")
        {
            Response.Redirect("~/Buyer/Tender_Bidding.aspx?TenderId=" + Tid);
        }
    }
    protected void grvCompany_DataBound(object sender, EventArgs e)
    {
        for (int i = 0; i < grvCompany.Rows.Count; i++)
        {
            int Tid = Convert.ToInt16(grvCompany.DataKeys[i].Value);
            Button btnBid = (Button)grvCompany.Rows[i].FindControl("btnBid");
            Label lblBid = (Label)grvCompany.Rows[i].FindControl("lblBid");

            // One status query per displayed row; an empty result makes indexing Rows[0] throw.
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
