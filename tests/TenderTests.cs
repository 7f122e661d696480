/*
 * Checks the tender listing and search pages against seeded tenders whose dates are set relative
 * to today. Each test opens a buyer page while signed in and then uses Site to page, search,
 * follow forms or click Bid. It asserts which tender titles appear and which TenderId a Bid button
 * leads to. Because Site.Name returns the first control with a matching ID, posting btnBid clicks
 * the first row's button.
 */
using System.Text.RegularExpressions;

public class TenderTests
{
    /// <summary>
    /// Gives today plus offset days in yyyy-MM-dd form; for example, Day(-5) is the date five days
    /// ago.
    /// </summary>
    static string Day(int offset) => DateTime.Today.AddDays(offset).ToString("yyyy-MM-dd");

    [Fact]
    public async Task ActiveTendersPageThroughOpenOnesAndMarkTheAssigned()
    {
        var site = await Site.Open("ActiveTenders.aspx");
        Assert.Contains("Road Resurfacing", site.Html);
        Assert.DoesNotContain("Canal Desilting", site.Html);
        Assert.Contains("Tender Assigned", site.Html);
        // Counts the Bid buttons by the end of their name attribute; four are expected on the
        // first grid page.
        Assert.Equal(4, Regex.Matches(site.Html, "\\$btnBid\"").Count);

        // With the grid as the event target, the argument Page$2 moves the grid to its second
        // page.
        await site.Post(new(), "grvActiveTenders", "Page$2");
        Assert.Contains("Data Centre Cooling", site.Html);
        Assert.DoesNotContain("Road Resurfacing", site.Html);
    }

    [Fact]
    public async Task BidButtonOpensTenderBiddingForItsTender()
    {
        var site = await Site.Open("ActiveTenders.aspx");
        // btnBid resolves to the first row's button, so tender 1 is expected.
        await site.Post(new() { ["btnBid"] = "Bid" });
        Assert.EndsWith("/Buyer/Tender_Bidding.aspx?TenderId=1", site.Url.PathAndQuery);
    }

    [Fact]
    public async Task ArchivedTendersAreTheEndedOnes()
    {
        var site = await Site.Open("ArchieveTenders.aspx");
        Assert.Contains("Canal Desilting", site.Html);
        Assert.Contains("Printer Cartridges", site.Html);
        Assert.DoesNotContain("Road Resurfacing", site.Html);
    }

    [Fact]
    public async Task BidOnTenderStepsOneTenderAPage()
    {
        var site = await Site.Open("BidOnTender.aspx");
        Assert.Contains("Road Resurfacing", site.Html);
        // Previous on the first record should show a message instead of moving.
        await site.Post(new(), "lbtnPrevious");
        Assert.Contains("This is First Record", site.Html);

        await site.Post(new(), "lbtnNext");
        Assert.Contains("School Building Repair", site.Html);
        Assert.Contains("Tender Assigned", site.Html);
        // The assigned tender should show no image button.
        Assert.DoesNotContain("ImageButton1", site.Html);

        await site.Post(new(), "lbtnLast");
        Assert.Contains("Data Centre Cooling", site.Html);
        await site.Post(new(), "lbtnNext");
        Assert.Contains("This is Last record", site.Html);
        await site.Post(new(), "lbtnFirst");
        Assert.Contains("Road Resurfacing", site.Html);

        // An image-button click is sent as its .x and .y click coordinates.
        await site.Post(new() { ["ImageButton1.x"] = "5", ["ImageButton1.y"] = "5" });
        Assert.EndsWith("/Buyer/Tender_Bidding.aspx?TenderId=1", site.Url.PathAndQuery);
    }

    [Fact]
    public async Task MasterPageFormsListTendersOfADateAndByTitle()
    {
        var site = await Site.Open("Buyer_Homepage.aspx");
        // The master page holds plain GET forms, so the test checks they are there and then
        // requests their target URLs directly.
        Assert.Contains("action=\"DatewiseTenders.aspx\" method=\"get\"", site.Html);
        await site.Get("Buyer/DatewiseTenders.aspx?Udate=" + Day(0));
        // Only tenders that start today are expected on the date-wise page.
        Assert.Contains("Hospital Linen Supply", site.Html);
        Assert.DoesNotContain("Stationery Supply", site.Html);

        Assert.Contains("action=\"SearchTender.aspx\" method=\"get\"", site.Html);
        await site.Get("Buyer/SearchTender.aspx?Title=Supply");
        Assert.Contains("Stationery Supply", site.Html);
        Assert.Contains("Hospital Linen Supply", site.Html);
        Assert.DoesNotContain("Road Resurfacing", site.Html);
    }

    // Each search finds the assigned tender "School Building Repair" and leaves out `other`; its first
    // Bid button opens the bidding page of tender `firstBid`. "@N" in a field is today plus N days.
    [Theory]
    [InlineData("TendersByCategory.aspx", "ddlCategory=1", "Office Network Setup", 1)]
    [InlineData("TendersByState.aspx", "ddlState=1", "Bridge Inspection", 1)]
    [InlineData("TendersByCity.aspx", "ddlCity=2", "Road Resurfacing", 6)]
    [InlineData("TendersByCompany.aspx", "txtCompanyName=Metro", "Payroll Software", 1)]
    [InlineData("TendersByStartingDate.aspx", "txtStartFrom=@-5&txtStartTo=@-4", "Road Resurfacing", 8)]
    [InlineData("TendersByEndingDate.aspx", "txtEndFrom=@10&txtEndTo=@15", "Bridge Inspection", 3)]
    public async Task SearchListsTheMatchingTendersWithTheirBidButtons(string page, string query, string other, int firstBid)
    {
        var site = await Site.Open(page);
        // Each "@N" value becomes Day(N); for example, "@-5" becomes the date five days before
        // today.
        var fields = query.Split('&').Select(f => f.Split('='))
            .ToDictionary(f => f[0], f => f[1].StartsWith('@') ? Day(int.Parse(f[1][1..])) : f[1]);
        fields["btnSearch"] = "Search";
        await site.Post(fields);
        Assert.Contains("School Building Repair", site.Html);
        Assert.Contains("Tender Assigned", site.Html);
        Assert.DoesNotContain(other, site.Html);

        // Clicks the first Bid button in the search results, which should open tender firstBid.
        await site.Post(new() { ["btnBid"] = "Bid" });
        Assert.EndsWith("/Buyer/Tender_Bidding.aspx?TenderId=" + firstBid, site.Url.PathAndQuery);
    }

    [Theory]
    [InlineData("Aboutus.aspx", "About us")]
    [InlineData("Contactus.aspx", "Contact us")]
    [InlineData("FAQ.aspx", "FAQ")]
    public async Task InformationPagesOpen(string page, string heading)
    {
        var site = await Site.Open(page);
        Assert.EndsWith("/Buyer/" + page, site.Url.AbsolutePath);
        // Each information page should load under /Buyer/ and show its own h2 heading.
        Assert.Contains("<h2>" + heading + "</h2>", site.Html);
    }
}
