/*
 * Lets the logged-in buyer place a bid on the tender named by the "TenderId" query string. The
 * buyer's company name is shown from their profile. The bid is saved with today's date, a "Not
 * Selected" status and a not-done flag.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


public partial class Buyer_Tender_Bidding : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack || Session["UserAuthentication"] == null)
        {
            if (Session["UserAuthentication"] != null)
            {

                b.Eid = Session["UserAuthentication"].ToString();
                // The profile lookup must return a row for the session user, or indexing Rows[0]
                // throws.
                lblCompany.Text = d.selectuserprofile(b).Rows[0]["CompanyName"].ToString();
            }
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
    protected void btnAddBid_Click(object sender, EventArgs e)
    {
        b.Eid = Session["UserAuthentication"].ToString();
        // A missing TenderId makes Convert.ToInt16 return 0, since the value is then a null
        // string. A value that is not numeric, or above 32767, throws.
        b.Tid = Convert.ToInt16(Request.QueryString["TenderId"]);
        // The bid is tied to the buyer's profile id, looked up again from the same session user.
        b.Pid = Convert.ToInt16(d.selectuserprofile(b).Rows[0]["ProfileId"].ToString());
        // The cost is parsed in the server culture; blank or non-numeric text throws.
        b.BCost = Convert.ToDecimal(txtBid_Cost.Text);
        b.BDate = System.DateTime.Today;        
        b.BStatus = "Not Selected";
        b.IsDone = 0;
        // A count greater than zero from the insert is taken as acceptance.
        int result = d.fillBidding(b);
        if (result > 0)
        {
            Label4.Text = "Bid is accepted";
        }
        else
        {
            Label4.Text = "Bid is not accepted";
        }
    }
    protected void btnCancelBid_Click(object sender, EventArgs e)
    {
        txtBid_Cost.Text = "";
    }
}
