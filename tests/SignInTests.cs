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
}
