/*
 * Lets a buyer choose a state and list its tenders in a paged grid. The state drop-down is filled
 * on the first request. Search and page changes convert the selected state id and rebind through
 * fillgrid. grvState_DataBound then marks tenders whose bidding is done as assigned by hiding
 * their bid button. The "as" row command redirects to Tender_Bidding.aspx with the tender id taken
 * from the command argument.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Buyer_TendersByState : System.Web.UI.Page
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
            this.fillState();
        }
    }
    #region methods
    public void fillState()
    {
        ddlState.DataSource = d.selectstate();
        ddlState.DataTextField = "StateName";
        ddlState.DataValueField = "StateId";
        ddlState.DataBind();
        // Added after DataBind so that binding does not remove it; its value 0 is what the search
        // sends when no state is chosen.
        ddlState.Items.Insert(0, new ListItem("Select State", "0"));
    }
    public void fillgrid(int sid)
    {
        grvState.DataSource = d.TendersByState(sid);
        grvState.DataBind();
    }
    #endregion
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        int stateid = Convert.ToInt16(ddlState.SelectedValue);
        fillgrid(stateid);
    }
    protected void grvState_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvState.PageIndex = e.NewPageIndex;
        // Paging rebinds with the state currently selected in the drop-down, not necessarily the
        // one last searched.
        fillgrid(Convert.ToInt16(ddlState.SelectedValue));
    }
    protected void grvState_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int tid = Convert.ToInt16(e.CommandArgument);
        if (e.CommandName == "as")
        {
            Response.Redirect("~/Buyer/Tender_Bidding.aspx?TenderId=" + tid);
        }

    }
    protected void grvState_DataBound(object sender, EventArgs e)
    {
        for (int i = 0; i < grvState.Rows.Count; i++)
        {
            int tndid = Convert.ToInt16(grvState.DataKeys[i].Value);
            Button btn = (Button)grvState.Rows[i].FindControl("btnBid");
            Label lbl = (Label)grvState.Rows[i].FindControl("lblBid");

            // A tender counts as assigned when the first row of its status table has BidStatus
            // "Bidding Done"; other tenders keep the bid button.
            if (d.TenderStatus(tndid).Rows[0]["BidStatus"].ToString() == "Bidding Done")
            {
                btn.Visible = false;
                lbl.Visible = true;
                lbl.Text = "Tender Assigned";
            }
        }
    }
}
