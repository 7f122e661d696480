/*
 * Shows tenders to a logged-in buyer one at a time, with paging and a link to the bidding page.
 * FillProcess reads every tender and binds only the page named by the ViewState-backed index. It
 * stores the last page number in ViewState["LP"] and swaps the bid button for a label on assigned
 * tenders. The First, Previous, Next and Last handlers keep index within 0..LP and rebind. The
 * data list's "as" command sends the chosen tender id to Tender_Bidding.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Buyer_BidOnTender : System.Web.UI.Page
{
    DAL d= new DAL();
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
        if (IsPostBack==false)
        {
            FillProcess();
        }

    }
    /// <summary>
    /// Zero-based page of the tender list, kept in ViewState so it survives postbacks; it reads 0
    /// until a value has been stored.
    /// </summary>
    public int index
    {
        get
        {
            if (ViewState["index"] == null)
            {
                return 0;
            }
            return Convert.ToInt32(ViewState["index"].ToString());
        }
        set
        {
            ViewState["index"] = value;
        }
    }

    #region methods
    private void FillProcess()
    {
        DataTable dt = d.selectTenderdetail();
        if (dt.Rows.Count > 0)
        {
            PagedDataSource pds = new PagedDataSource();
            pds.DataSource = dt.DefaultView;
            pds.AllowPaging = true; 
            // One tender per page, so the page index equals the row index: with 5 tenders
            // PageCount is 5 and LP becomes 4.
            pds.PageSize = 1;
            pds.CurrentPageIndex = index;
            ViewState["LP"] = pds.PageCount - 1;
            lblmsg.Text = "Page:" + (pds.CurrentPageIndex + 1).ToString();
            TenderDetails.DataSource = pds;
            TenderDetails.DataBind();
            // With a page size of one this loop normally visits a single item, so each displayed
            // tender costs one TenderStatus query.
            for (int i = 0; i < TenderDetails.Items.Count; i++)
            {
                int tenderid = Convert.ToInt16(TenderDetails.DataKeys[i].ToString());
                ImageButton ibtn = (ImageButton)TenderDetails.Items[i].FindControl("ImageButton1");
                Label lbl = (Label)TenderDetails.Items[i].FindControl("lblBid");

                if (d.TenderStatus(tenderid).Rows[0]["BidStatus"].ToString() == "Bidding Done")
                {
                    ibtn.Visible = false;
                    lbl.Visible = true;
                    lbl.Text = "Tender Assigned";
                }
            }
        }
    }
    #endregion
    protected void lbtnPrevious_Click(object sender, EventArgs e)
    {
        if (index == 0)
        {
            lblmsg.Text = "This is First Record";
            return;
        }
        index = index - 1;
        FillProcess();
    }
    protected void lbtnFirst_Click(object sender, EventArgs e)
    {
        index = 0;
        FillProcess();
    }
    protected void lbtnNext_Click(object sender, EventArgs e)
    {
        // LP is written only when tenders exist; with none it is null, Convert.ToInt16 yields 0,
        // and Next at index 0 reports the last record.
        if (index == Convert.ToInt16(ViewState["LP"]))
        {
            lblmsg.Text = "This is Last record";
            return;
        }
        index = index + 1;
        FillProcess();
    }
    protected void lbtnLast_Click(object sender, EventArgs e)
    {
        index = Convert.ToInt16(ViewState["LP"]);
        FillProcess();
    }
    protected void TenderDetails_ItemCommand(object source, DataListCommandEventArgs e)
    {
        if (e.CommandName == "as")
        {
            string tenderid = TenderDetails.DataKeys[e.Item.ItemIndex].ToString();
            Response.Redirect("~/Buyer/Tender_Bidding.aspx?TenderId=" + tenderid);
        }
    }
    protected void TenderDetails_ItemDataBound(object sender, DataListItemEventArgs e)
    {

    }
}
