/*
 * Lets the buyer pick a tender category from a list and view that category's tenders in a paged
 * grid. A row's button leads to the bidding page. The list is filled only on the first load, so
 * the selected category survives postbacks and paging can reuse it. After each bind, rows whose
 * bidding is done show "Tender Assigned" in place of the bid button.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Buyer_TendersByCategory : System.Web.UI.Page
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
            // Binding the list only on first load keeps the user's selection across postbacks.
            fillCategory();
        }
    }
    public void fillCategory()
    {
        ddlCategory.DataSource = d.selectcat();
        ddlCategory.DataTextField = "CategoryName";
        ddlCategory.DataValueField = "CategoryId";
        ddlCategory.DataBind();
        // The placeholder has value "0", so searching without a choice asks for category 0.
        ddlCategory.Items.Insert(0, new ListItem("Select Category", "0"));
    }
    public void fillgrid(int Catid)
    {
        grvCategory.DataSource = d.TendersByCategory(Catid);
        grvCategory.DataBind();
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        int Catid = Convert.ToInt16(ddlCategory.SelectedValue);
        fillgrid(Catid);
    }
    protected void grvCategory_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvCategory.PageIndex = e.NewPageIndex;
        // Paging reads the category still selected in the list, so a changed selection that was
        // not searched is used here.
        fillgrid(Convert.ToInt16(ddlCategory.SelectedValue));
    }
    protected void grvCategory_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The argument is converted before the command name is checked, so every command that
        // reaches this handler must carry a numeric argument.
        int Tid = Convert.ToInt16(e.CommandArgument);
        if (e.CommandName == "as")
        {
            Response.Redirect("~/Buyer/Tender_Bidding.aspx?TenderId=" + Tid);
        }
    }

    protected void grvCategory_DataBound(object sender, EventArgs e)
    {
        for (int i = 0; i < grvCategory.Rows.Count; i++)
        {
            int Tid = Convert.ToInt16(grvCategory.DataKeys[i].Value);
            Button btnBid = (Button)grvCategory.Rows[i].FindControl("btnBid");
            Label lblBid = (Label)grvCategory.Rows[i].FindControl("lblBid");

            // Runs one status query for each row on the page; the result must contain a row, or
            // indexing Rows[0] throws.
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
