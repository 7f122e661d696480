/*
 * Lets a buyer pick a city and see its tenders in a paged grid. The city list is filled on the
 * first request. Search and each page change read the selected city id and rebind the grid through
 * fillgrid. After every bind, grvCity_DataBound hides the bid button on tenders already assigned.
 * A row's "as" command redirects to Tender_Bidding.aspx with that tender's id.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class Buyer_TendersByCity : System.Web.UI.Page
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
            this.fillCity();
        }

    }
#region methods
    public void fillCity()
    {
        ddlCity.DataSource = d.SelectCity();
        ddlCity.DataTextField = "CityName";
        ddlCity.DataValueField = "CityId";
        ddlCity.DataBind();
        // The placeholder is inserted after DataBind, which would otherwise replace the list
        // items; choosing it sends city id 0 to the search.
        ddlCity.Items.Insert(0, new ListItem("Select City", "0"));
    }
    public void fillgrid(int Cid)
    {
        grvCity.DataSource=d.TendersByCity(Cid);
        grvCity.DataBind();
    }
#endregion

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        int cityid = Convert.ToInt16(ddlCity.SelectedValue);
        fillgrid(cityid);
    }
    protected void grvCity_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvCity.PageIndex = e.NewPageIndex;
        // Paging reuses whatever city is selected in the drop-down now, so a selection changed
        // without pressing Search takes effect on the next page.
        fillgrid(Convert.ToInt16(ddlCity.SelectedValue));
    }
    protected void grvCity_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
    protected void grvCity_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int tid = Convert.ToInt16(e.CommandArgument);
        if (e.CommandName == "as")
        {
            Response.Redirect("~/Buyer/Tender_Bidding.aspx?TenderId=" + tid);
        }

    }
    protected void grvCity_DataBound(object sender, EventArgs e)
    {
        for (int i = 0; i < grvCity.Rows.Count; i++)
        {
            // Each row costs one TenderStatus lookup, keyed by the grid's data key for that row.
            int tndid = Convert.ToInt16(grvCity.DataKeys[i].Value);
            Button btn = (Button)grvCity.Rows[i].FindControl("btnBid");
            Label lbl = (Label)grvCity.Rows[i].FindControl("lblBid");

            if (d.TenderStatus(tndid).Rows[0]["BidStatus"].ToString() == "Bidding Done")
            {
                btn.Visible = false;
                lbl.Visible = true;
                lbl.Text = "Tender Assigned";
            }
        }
    }
}
