/// <summary>
/// Checks sign-in and the guard on buyer pages: the right password reaches the buyer home page, a
/// wrong one stays on Home.aspx with a message, and a buyer page that is fetched or posted back
/// without a session ends on Home.aspx. Each test uses a new Site, so no cookies are shared between
/// tests.
/// </summary>
public class SignInTests
{
    [Fact]
    public async Task RightPasswordOpensTheBuyerHomePage()
    {
        var site = new Site();
        await site.SignIn();
        Assert.EndsWith("/Buyer/Buyer_Homepage.aspx", site.Url.AbsolutePath);
        Assert.Contains("href=\"ActiveTenders.aspx\"", site.Html);
    }

    [Fact]
    public async Task WrongPasswordShowsAMessageAndOpensNoBuyerPage()
    {
        var site = new Site();
        await site.SignIn(password: "wrong");
        // The handler follows redirects, so the URL shows where the login post ended.
        Assert.EndsWith("/Home.aspx", site.Url.AbsolutePath);
        Assert.Contains("Invalid email or password", site.Html);
    }

    [Fact]
    public async Task BuyerPageWithoutSigningInGoesToHome()
    {
        var site = new Site();
        await site.Get("Buyer/Buyer_Homepage.aspx");
        Assert.EndsWith("/Home.aspx", site.Url.AbsolutePath);
    }

    // A page posted back after its session has gone sends the visitor to Home.aspx, running none of its handlers.
    [Theory]
    [InlineData("ActiveTenders.aspx", "grvActiveTenders", "Page$2", "")]
    [InlineData("TendersByStartingDate.aspx", "", "", "txtStartFrom=2000-01-01&txtStartTo=2099-12-31&btnSearch=Search")]
    [InlineData("TendersByCategory.aspx", "", "", "ddlCategory=1&btnSearch=Search")]
    [InlineData("TendersByCompany.aspx", "", "", "txtCompanyName=Metro&btnSearch=Search")]
    [InlineData("Tender_Bidding.aspx?TenderId=3", "", "", "txtBid_Cost=100&btnAddBid=Add Bid")]
    [InlineData("BuyerProfile.aspx", "", "", "btnEdit=Edit")]
    [InlineData("ChangePassword.aspx", "", "", "txtOldpwd=buyer123&txtNewpwd=fresh1&txtConfipwd=fresh1&btnCP=Change Password")]
    public async Task PostBackAfterTheSessionHasGoneGoesToHome(string page, string target, string argument, string query)
    {
        // The copy keeps the page's HTML and URL but has an empty cookie jar, so the postback
        // carries no session cookie.
        var site = (await Site.Open(page)).WithoutSession();
        // Turns "a=1&b=2" into fields; an empty query gives no fields, so the first row posts only
        // the grid's paging event.
        var fields = query.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(f => f.Split('=')).ToDictionary(f => f[0], f => f[1]);
        await site.Post(fields, target, argument);
        Assert.EndsWith("/Home.aspx", site.Url.AbsolutePath);
    }
}
