/*
 * Drives the bidding, profile and password pages through Site against the running site and its
 * seeded data. Each test signs in, opens a page, posts its buttons and checks the returned HTML.
 * The password test sets the password back at the end, and the profile test returns the state and
 * city to their seeded values.
 */
using System.Text.RegularExpressions;

// These tests change the second seeded buyer's profile and password, and put them back.
public class BuyerTests
{
    /// <summary>
    /// Returns the value of the first selected option after the control's full name, or an empty
    /// string when there is none; .*? can run on into a later select if this one has no selected
    /// option.
    /// </summary>
    static string Selected(Site site, string id) =>
        Regex.Match(site.Html, "name=\"" + Regex.Escape(site.Name(id)) + "\"[^>]*>.*?<option selected=\"selected\" value=\"([^\"]*)\"", RegexOptions.Singleline).Groups[1].Value;

    [Fact]
    public async Task BidIsStoredAndCancelClearsTheCost()
    {
        var site = await Site.Open("Tender_Bidding.aspx?TenderId=3");
        Assert.Contains("Patel Infra", site.Html);
        // Cancel should clear the cost, so 999 must not come back as the text box value.
        await site.Post(new() { ["txtBid_Cost"] = "999", ["btnCancelBid"] = "Cancel" });
        Assert.DoesNotContain("value=\"999\"", site.Html);

        await site.Post(new() { ["txtBid_Cost"] = "115000", ["btnAddBid"] = "Add Bid" });
        Assert.Contains("Bid is accepted", site.Html);
    }

    [Fact]
    public async Task ProfileEditsAndUpdates()
    {
        // Signs in as the second seeded buyer, whose profile this test edits.
        var site = await Site.Open("BuyerProfile.aspx", "second@example.com", "second123");
        Assert.Contains("Shah Traders", site.Html);
        await site.Post(new() { ["btnEdit"] = "Edit" });
        // Edit should load the saved values into the form: the Male radio checked, state 2, city 4
        // and the HQ choice.
        Assert.Matches("value=\"Male\" checked=\"checked\"", site.Html);
        Assert.Equal("2", Selected(site, "ddlState"));
        Assert.Equal("4", Selected(site, "ddlCity"));
        Assert.Equal("Partnership", Selected(site, "ddlHQ"));
        await site.Post(new() { ["btnCancel"] = "Cancel" });
        // After Cancel the Edit button is rendered again, so its name is found in the page.
        Assert.Contains(site.Name("btnEdit"), site.Html);

        await site.Post(new() { ["btnEdit"] = "Edit" });
        // Posting with ddlState as the event target refills ddlCity with state 1's cities only.
        await site.Post(new() { ["ddlState"] = "1" }, "ddlState");
        Assert.Contains(">Pune</option>", site.Html);
        Assert.DoesNotContain(">Surat</option>", site.Html);
        byte[] picture = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "blank.jpg"));
        // The upload goes as multipart, and the page is expected to name the stored picture 2_
        // plus the uploaded file name under UserImage.
        await site.Post(new() { ["ddlCity"] = "2", ["txtAddress"] = "9 Lake View", ["btnUpdate"] = "Update" }, file: ("fuImage", "second-buyer.JPG", picture));
        Assert.Contains("Profile Updated Successfully", site.Html);
        Assert.Contains("9 Lake View", site.Html);
        Assert.Contains("Pune", site.Html);
        Assert.Contains("UserImage/2_second-buyer.JPG", site.Html);
        var image = new Site();
        // Load fails the test unless the stored picture is served with a success status.
        await image.Get("UserImage/2_second-buyer.JPG");

        // A picture named like the one other buyers show is stored apart from it.
        await image.Get("UserImage/blank.jpg");
        string placeholder = image.Html;
        await site.Post(new() { ["btnEdit"] = "Edit" });
        await site.Post(new() { ["ddlState"] = "2" }, "ddlState");
        // The extra zero byte makes this upload differ from the blank.jpg already served, so
        // overwriting that file would change what the next fetch returns.
        await site.Post(new() { ["ddlCity"] = "4", ["txtAddress"] = "4 Ring Road", ["btnUpdate"] = "Update" }, file: ("fuImage", "blank.jpg", [.. picture, 0]));
        Assert.Contains("Surat", site.Html);
        Assert.Contains("UserImage/2_blank.jpg", site.Html);
        await image.Get("UserImage/blank.jpg");
        Assert.Equal(placeholder, image.Html);

        // A picture that is not a .jpg is not taken, and the stored one stays.
        await site.Post(new() { ["btnEdit"] = "Edit" });
        // A .png upload should be refused, leaving 2_blank.jpg as the profile picture.
        await site.Post(new() { ["btnUpdate"] = "Update" }, file: ("fuImage", "second-buyer.png", picture));
        Assert.Contains("UserImage/2_blank.jpg", site.Html);
    }

    [Fact]
    public async Task PasswordChangesOnlyWithTheRightOldOne()
    {
        var site = await Site.Open("ChangePassword.aspx", "second@example.com", "second123");
        await site.Post(new() { ["txtOldpwd"] = "wrong", ["txtNewpwd"] = "fresh1", ["txtConfipwd"] = "fresh1", ["btnCP"] = "Change Password" });
        Assert.Contains("Password not Changed", site.Html);
        await site.Post(new() { ["txtOldpwd"] = "second123", ["txtNewpwd"] = "fresh1", ["txtConfipwd"] = "fresh1", ["btnCP"] = "Change Password" });
        Assert.Contains("Password Successfully Changed", site.Html);

        var again = new Site();
        // A separate browser signs in with the new password to show that it was stored.
        await again.SignIn("second@example.com", "fresh1");
        Assert.EndsWith("/Buyer/Buyer_Homepage.aspx", again.Url.AbsolutePath);
        // Puts the old password back, because this test's Site.Open call signs in with second123.
        await site.Post(new() { ["txtOldpwd"] = "fresh1", ["txtNewpwd"] = "second123", ["txtConfipwd"] = "second123", ["btnCP"] = "Change Password" });
        Assert.Contains("Password Successfully Changed", site.Html);
    }
}
