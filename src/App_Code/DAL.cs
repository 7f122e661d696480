/*
 * Runs parameterized MySQL queries for the buyer pages, each on a new connection built from the
 * "con" connection string and disposed when the call ends. Command builds the command and attaches
 * its parameters. Select fills a DataTable through an adapter, and Execute opens the connection
 * and returns the affected-row count. Most tender listings go through TendersWhere, which adds a
 * caller's condition to one shared column list and join set, so their results have the same
 * columns in TenderId order. No state is kept between calls.
 */
using System;
using System.Configuration;
using System.Data;
using MySqlConnector;

/// <summary>
/// Data access for the buyer pages, on the database named by the connection string "con".
/// </summary>
public class DAL
{
    /// <summary>
    /// StartDate and EndDate come back as dd-mm-yyyy text, not date values, and the aliases give
    /// the joined names the columns Company, Category, State and City.
    /// </summary>
    const string TenderColumns = "SELECT t.TenderId, t.Title, t.CompanyName AS Company, c.CategoryName AS Category, s.StateName AS State, ci.CityName AS City, DATE_FORMAT(t.StartDate, '%d-%m-%Y') AS StartDate, DATE_FORMAT(t.EndDate, '%d-%m-%Y') AS EndDate, t.Amount";
    /// <summary>
    /// These are inner joins, so a tender whose category, state or city row is missing drops out of
    /// every listing that uses them; the leading and trailing spaces let the pieces be joined
    /// directly.
    /// </summary>
    const string TenderJoins = " FROM Tender t JOIN Category c ON c.CategoryId = t.CategoryId JOIN State s ON s.StateId = t.StateId JOIN City ci ON ci.CityId = t.CityId ";

    #region methods
    private MySqlCommand Command(string sql, MySqlParameter[] p)
    {
        // The connection is created unopened; Select and Execute dispose it through a using on
        // cmd.Connection. If there is no "con" entry, the indexer returns null and this line
        // throws.
        MySqlCommand cmd = new MySqlCommand(sql, new MySqlConnection(ConfigurationManager.ConnectionStrings["con"].ConnectionString));
        cmd.Parameters.AddRange(p);
        return cmd;
    }
    private DataTable Select(string sql, params MySqlParameter[] p)
    {
        DataTable dt = new DataTable();
        using (MySqlCommand cmd = Command(sql, p))
        using (cmd.Connection)
        {
            // Fill opens a closed connection itself and closes it again, so no Open call is needed
            // here.
            new MySqlDataAdapter(cmd).Fill(dt);
        }
        return dt;
    }
    private int Execute(string sql, params MySqlParameter[] p)
    {
        using (MySqlCommand cmd = Command(sql, p))
        using (cmd.Connection)
        {
            // ExecuteNonQuery needs an open connection, unlike Fill.
            cmd.Connection.Open();
            // A result of 0 means no row matched the WHERE clause, as when Changepassword gets a
            // wrong old password.
            return cmd.ExecuteNonQuery();
        }
    }
    private DataTable TendersWhere(string condition, params MySqlParameter[] p)
    {
        // The condition is joined into the SQL text as written, and only its values travel in p;
        // for example, TendersByState(1) ends in "WHERE t.StateId = @id ORDER BY t.TenderId" with
        // @id = 1.
        return Select(TenderColumns + TenderJoins + "WHERE " + condition + " ORDER BY t.TenderId", p);
    }
    private static MySqlParameter P(string name, object value)
    {
        return new MySqlParameter(name, value);
    }
    #endregion

    public DataTable selectstate()
    {
        return Select("SELECT StateId, StateName FROM State ORDER BY StateName");
    }
    public DataTable selectcity(int stateId)
    {
        return Select("SELECT CityId, CityName FROM City WHERE StateId = @id ORDER BY CityName", P("@id", stateId));
    }
    public DataTable SelectCity()
    {
        return Select("SELECT CityId, CityName FROM City ORDER BY CityName");
    }
    public DataTable selectcat()
    {
        return Select("SELECT CategoryId, CategoryName FROM Category ORDER BY CategoryName");
    }
    public DataTable ActiveTenders(string date)
    {
        // The string is parsed under the current culture and cut to its day, and text that does
        // not parse throws FormatException; BETWEEN is inclusive, so a tender counts as active on
        // its start and end days.
        return TendersWhere("@d BETWEEN t.StartDate AND t.EndDate", P("@d", Convert.ToDateTime(date).Date));
    }
    public DataTable ArchieveTenders()
    {
        // This uses the database server's date; a tender that ends today is not archived yet.
        return TendersWhere("t.EndDate < CURDATE()");
    }
    public DataTable selectTenderdetail()
    {
        // Returns the TendersWhere columns plus Description, for tenders open on the database
        // server's current date.
        return Select(TenderColumns + ", t.Description" + TenderJoins + "WHERE CURDATE() BETWEEN t.StartDate AND t.EndDate ORDER BY t.TenderId");
    }
    public DataTable DatewiseTenders(DateTime date)
    {
        // Only tenders that start on exactly that day match, because the time of day is dropped.
        return TendersWhere("t.StartDate = @d", P("@d", date.Date));
    }
    public DataTable SearchTender(string title)
    {
        // This is a substring match, so an empty title matches every tender with a non-null title,
        // and % or _ in the input act as wildcards.
        return TendersWhere("t.Title LIKE CONCAT('%', @title, '%')", P("@title", title));
    }
    public DataTable TendersByCategory(int categoryId)
    {
        return TendersWhere("t.CategoryId = @id", P("@id", categoryId));
    }
    public DataTable TendersByState(int stateId)
    {
        return TendersWhere("t.StateId = @id", P("@id", stateId));
    }
    public DataTable TendersByCity(int cityId)
    {
        return TendersWhere("t.CityId = @id", P("@id", cityId));
    }
    public DataTable TendersByCompany(string company)
    {
        return TendersWhere("t.CompanyName LIKE CONCAT('%', @company, '%')", P("@company", company));
    }
    public DataTable TendersBySdate(DateTime from, DateTime to)
    {
        // Both ends are inclusive; when from is later than to, nothing matches.
        return TendersWhere("t.StartDate BETWEEN @from AND @to", P("@from", from.Date), P("@to", to.Date));
    }
    public DataTable TendersByEdate(DateTime from, DateTime to)
    {
        return TendersWhere("t.EndDate BETWEEN @from AND @to", P("@from", from.Date), P("@to", to.Date));
    }
    public DataTable TenderStatus(int tid)
    {
        // For an unknown id, the table comes back with no rows.
        return Select("SELECT BidStatus FROM Tender WHERE TenderId = @id", P("@id", tid));
    }
    public DataTable selectuserprofile(BAL b)
    {
        // The LEFT JOINs keep a profile whose state or city is missing, giving null names instead
        // of dropping the row.
        return Select("SELECT p.ProfileId, p.CompanyName, p.FirstName, p.LastName, p.Gender, p.Address, s.StateName, c.CityName, p.MobileNo, p.UserImage, p.HQ, p.HA"
            + " FROM Profile p LEFT JOIN State s ON s.StateId = p.StateId LEFT JOIN City c ON c.CityId = p.CityId WHERE p.Email = @email", P("@email", b.Eid));
    }
    public int updateProfile(BAL b)
    {
        // Every listed column is overwritten, so b needs the full profile, including the current
        // UserImage when no new picture is chosen; b.Pid picks the row.
        return Execute("UPDATE Profile SET CompanyName = @company, FirstName = @first, LastName = @last, Gender = @gender, Address = @address, StateId = @state, CityId = @city,"
            + " MobileNo = @mobile, UserImage = @image, HQ = @hq, HA = @ha WHERE ProfileId = @id",
            P("@company", b.Compnm), P("@first", b.Fname), P("@last", b.Lname), P("@gender", b.gen), P("@address", b.add), P("@state", b.sid), P("@city", b.cid),
            P("@mobile", b.mobno), P("@image", b.UserImage), P("@hq", b.HQ), P("@ha", b.HA), P("@id", b.Pid));
    }
    public DataTable UPassword(string email)
    {
        // Home compares the returned Password as plain text with what was typed.
        return Select("SELECT Password FROM Login WHERE Email = @email", P("@email", email));
    }
    public int Changepassword(string oldPassword, string newPassword, string email)
    {
        // The old password is checked in the WHERE clause, so a wrong one updates no row and 0
        // comes back.
        return Execute("UPDATE Login SET Password = @new WHERE Email = @email AND Password = @old", P("@new", newPassword), P("@email", email), P("@old", oldPassword));
    }
    public int fillBidding(BAL b)
    {
        // Inserts one Bid row per call and returns 1 when it is stored.
        return Execute("INSERT INTO Bid (TenderId, ProfileId, BidCost, BidDate, BidStatus, IsDone) VALUES (@tender, @profile, @cost, @date, @status, @done)",
            P("@tender", b.Tid), P("@profile", b.Pid), P("@cost", b.BCost), P("@date", b.BDate), P("@status", b.BStatus), P("@done", b.IsDone));
    }
}
