/*
 * Shows the logged-in buyer's profile in a FormView and lets the buyer edit and save it. The
 * profile row is loaded by the session's user value. Switching to edit mode rebinds the form and
 * then sets the gender, state, city and qualification controls to match the values the read-only
 * labels showed. Changing the state reloads the city list. Saving gathers the edited fields, and
 * optionally a new .jpg photo, into the shared BAL object and writes them through the data layer,
 * then returns the form to read-only mode.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.IO;

public partial class Buyer_BuyerProfile : System.Web.UI.Page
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
            // Loads the profile only while a user is in session; otherwise the visitor is sent to
            // the home page.
            if (Session["UserAuthentication"] != null)
            {
                fillform();
            }
            else
            {
                Response.Redirect("~/Home.aspx");
            }
        }
    }
    private void fillform()
    {
        // The session value is the key the data layer uses to find this user's profile row.
        b.Eid = Session["UserAuthentication"].ToString();
        frmBuyerProfile.DataSource = d.selectuserprofile(b);
        frmBuyerProfile.DataBind();
    }
    protected void frmBuyerProfile_ModeChanging(object sender, FormViewModeEventArgs e)
    {
        // The labels are read from the read-only template before the mode switch, because after
        // ChangeMode and rebinding, the row holds the edit template and these labels are gone.
        Label LState = (Label)frmBuyerProfile.Row.FindControl("lblState");
        Label LCity = (Label)frmBuyerProfile.Row.FindControl("lblCity");
        Label LGender = (Label)frmBuyerProfile.Row.FindControl("lblGender");
        Label LStatus = (Label)frmBuyerProfile.Row.FindControl("lblHQ");

        // Only a switch to Edit is applied here; leaving edit mode is handled by the cancel
        // command, which reloads the page.
        if (e.NewMode == FormViewMode.Edit)
        {
            frmBuyerProfile.ChangeMode(e.NewMode);
            fillform();

            RadioButtonList rblGen = (RadioButtonList)frmBuyerProfile.Row.FindControl("rblGender");
            for (int i = 0; i < rblGen.Items.Count; i++)
            {
                if (LGender.Text == rblGen.Items[i].Text)
                {
                    rblGen.Items[i].Selected = true;
                }
            }
            DropDownList ddlState1 = (DropDownList)frmBuyerProfile.Row.FindControl("ddlState");
            ddlState1.DataSource = d.selectstate();
            ddlState1.DataTextField = "StateName";
            ddlState1.DataValueField = "StateId";
            ddlState1.DataBind();
            // The placeholder goes at index 0 with value "0". If no state text matches the label,
            // the first item stays selected, so sid1 becomes 0.
            ddlState1.Items.Insert(0, new ListItem("Select State", "0"));

            for (int i = 0; i < ddlState1.Items.Count; i++)
            {
                if (LState.Text == ddlState1.Items[i].Text)
                {
                    ddlState1.Items[i].Selected = true;
                }
            }
            // The city list depends on the state chosen just above, so the state list must be
            // bound and selected first.
            int sid1 = Convert.ToInt16(ddlState1.SelectedValue);

            DropDownList ddlCity1 = (DropDownList)frmBuyerProfile.Row.FindControl("ddlCity");
            ddlCity1.DataSource = d.selectcity(sid1);
            ddlCity1.DataTextField = "CityName";
            ddlCity1.DataValueField = "CityId";
            ddlCity1.DataBind();
            ddlCity1.Items.Insert(0, new ListItem("Select City", "0"));

            for (int i = 0; i < ddlCity1.Items.Count; i++)
            {
                if (LCity.Text == ddlCity1.Items[i].Text)
                {
                    ddlCity1.Items[i].Selected = true;
                }
            }

            DropDownList ddlHQ = (DropDownList)frmBuyerProfile.Row.FindControl("ddlHQ");
            for (int i = 0; i < ddlHQ.Items.Count; i++)
            {
                if (LStatus.Text == ddlHQ.Items[i].Text)
                {
                    ddlHQ.Items[i].Selected = true;
                }
            }
        }
    }
    protected void frmBuyerProfile_ItemUpdating(object sender, FormViewUpdateEventArgs e)
    {
        // The profile id comes from the FormView's first data key and must fit a 16-bit integer.
        int Pid = Convert.ToInt16(frmBuyerProfile.DataKey[0].ToString());

        TextBox txtCompany = (TextBox)frmBuyerProfile.Row.FindControl("txtCompanyName");
        TextBox txtFirstName = (TextBox)frmBuyerProfile.Row.FindControl("txtFname");
        TextBox txtLastName = (TextBox)frmBuyerProfile.Row.FindControl("txtLname");
        RadioButtonList rblgender = (RadioButtonList)frmBuyerProfile.Row.FindControl("rblGender");
        TextBox txtAddress = (TextBox)frmBuyerProfile.Row.FindControl("txtAddress");
        DropDownList ddlsid = (DropDownList)frmBuyerProfile.Row.FindControl("ddlState");
        DropDownList ddlcid = (DropDownList)frmBuyerProfile.Row.FindControl("ddlCity");

        TextBox txtMobile = (TextBox)frmBuyerProfile.Row.FindControl("txtMobileno");

        TextBox txtImage = (TextBox)frmBuyerProfile.Row.FindControl("txtImage");
        Image imgPhoto = (Image)frmBuyerProfile.Row.FindControl("imgUser1");
        FileUpload fuser = (FileUpload)frmBuyerProfile.Row.FindControl("fuImage");

        DropDownList ddlStatus = (DropDownList)frmBuyerProfile.Row.FindControl("ddlHQ");
        TextBox txtYear = (TextBox)frmBuyerProfile.Row.FindControl("txtHA");

        b.Compnm = txtCompany.Text;
        b.Fname = txtFirstName.Text;
        b.Lname = txtLastName.Text;
        // Both branches store the selected item's text. A gender must be selected, or SelectedItem
        // is null and ToString throws.
        if (rblgender.SelectedItem.ToString() == "Male")
        {
            b.gen = rblgender.SelectedItem.ToString();
        }
        else
        {
            b.gen = rblgender.SelectedItem.ToString();
        }
        b.add = txtAddress.Text;
        // With a placeholder still selected, state and city are stored as 0.
        b.sid = Convert.ToInt16(ddlsid.SelectedValue);
        b.cid = Convert.ToInt16(ddlcid.SelectedValue);
        b.mobno = txtMobile.Text;
        if (fuser.HasFile)
        {
            // The profile id is put in front of the uploaded name, so for Pid 12 and an upload
            // named "me.JPG" the name becomes "12_me.JPG". The same name from the same profile
            // always maps to the same path.
            string strfilename = Pid + "_" + Path.GetFileName(fuser.FileName);
            string extension = Path.GetExtension(strfilename);
            // The check ignores case, so ".JPG" passes. Any other extension, such as ".png" or
            // ".jpeg", keeps the current image URL.
            if (extension.ToLower() == ".jpg")
            {
                string strPath = Server.MapPath("~/UserImage/") + strfilename;
                fuser.SaveAs(strPath);

                // An app-relative virtual path is stored, not the physical path used for saving.
                b.UserImage = "~/UserImage/" + strfilename;
            }
            else
            {
                b.UserImage = imgPhoto.ImageUrl;
            }
        }
        else
        {
            b.UserImage = imgPhoto.ImageUrl;
        }
        b.HQ = ddlStatus.SelectedItem.ToString();
        b.HA = txtYear.Text;
        b.Pid = Pid;
        // A count greater than zero from the update is taken as success.
        int a = d.updateProfile(b);
        if (a > 0)
        {
            Label1.Text = "Profile Updated Successfully";
        }
        else
        {
            Label1.Text = "Profile Not Updated Successfully";
        }
        // Returns the form to read-only mode and rebinds it so the saved values are shown.
        frmBuyerProfile.ChangeMode(FormViewMode.ReadOnly);
        fillform();
    }
    protected void frmBuyerProfile_PageIndexChanging(object sender, FormViewPageEventArgs e)
    {
        frmBuyerProfile.PageIndex = e.NewPageIndex;
        fillform();
    }
    protected void ddlState_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddlstate = (DropDownList)sender;
        // The form is found through the sender's naming container, because the state list sits
        // inside the FormView template and is not a page field.
        FormView Ffrm = (FormView)ddlstate.NamingContainer;
        DropDownList ddlcity;
        ddlcity = (DropDownList)Ffrm.FindControl("ddlCity");

        DropDownList ddlstate1;
        ddlstate1 = (DropDownList)Ffrm.FindControl("ddlState");

        int sid = Convert.ToInt16(ddlstate1.SelectedValue);

        // Choosing the "Select State" placeholder asks for the cities of state 0.
        ddlcity.DataSource = d.selectcity(sid);
        ddlcity.DataValueField = "CityId";
        ddlcity.DataTextField = "CityName";
        ddlcity.DataBind();

        ddlcity.Items.Insert(0, new ListItem("Select City", "0"));
    }
    protected void frmBuyerProfile_ItemCommand(object sender, FormViewCommandEventArgs e)
    {
        // The name is compared case-sensitively. Reloading the page drops edit mode and any
        // unsaved input.
        if (e.CommandName == "cancel")
        {
            Response.Redirect("~/Buyer/BuyerProfile.aspx");
        }
    }
}
