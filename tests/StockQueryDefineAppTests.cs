/*
 * xUnit tests that rebuild the mes database, run one StockQueryDefineApp query and check the
 * result as comma-joined text. Put loads the schema and the lookup rows. Join flattens chosen
 * columns so that one string checks names, row order and empty values together.
 */
using System.Data;
using ApServerProvider;
using Com.Garravik.MES.App;
using MySqlConnector;
using Xunit;

public class StockQueryDefineAppTests
{
    const string Db = "Server=127.0.0.1;Port=3307;Database=mes;User ID=root";
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own app.
    /// </summary>
    readonly StockQueryDefineApp app = new(new RemotingProxy(Db));

    // Makes the tables afresh, names each lookup id 1, then puts in the rows.
    static void Put(string rows)
    {
        using var connection = new MySqlConnection(Db);
        connection.Open();
        // Runs as one batch: the schema file is found four folders above the test's working
        // directory.
        new MySqlCommand("drop database mes; create database mes; use mes;" + File.ReadAllText("../../../../db/schema.sql") + "insert sys_factory values (1,'F'); insert sys_warehouse values (1,'W'); insert sys_locate values (1,'L'); insert sys_part values (1,'P','S','U'); insert sys_emp values (1,'E');" + rows, connection).ExecuteNonQuery();
    }

    /// <summary>
    /// DBNull turns into an empty string, so a missing name shows as ",,".
    /// </summary>
    static string Join(DataRow[] rows, Range columns) => string.Join(",", rows.SelectMany(r => r.ItemArray[columns]));

    [Fact]
    public void GetCheckOrderListsStatus2NewestFirstAndFailsOnTwoFactoryNames()
    {
        Put("insert g_Checking_listMain values (1,'A',1,1,'2',20260101,null),(2,'B',1,1,'2',20260201,null),(3,'C',1,1,'1',20260301,null);");
        // Only the status '2' orders come back, and B, whose sixth value is larger, comes before
        // A.
        Assert.Equal("B,F,W,A,F,W", Join(app.GetCheckOrder().Select(), ..3));
        // Adds a second name for factory 1.
        Put("insert sys_factory values (1,'G'); insert g_Checking_listMain values (1,'A',1,1,'2',null,null);");
        Assert.Throws<MySqlException>(() => app.GetCheckOrder());
    }

    [Fact]
    public void GetDetailListsTheOrdersLinesByCard()
    {
        Put("insert g_Checking_listSub values ('A','2',1,1,10,8),('A','1',1,1,5,null),('B','0',1,1,1,1);");
        DataRow[] rows = app.GetDetail("A").Select();
        // Rows come back ordered by card, '1' before '2', and order B's line is left out.
        Assert.Equal("1,L,P,S,U,2,L,P,S,U", Join(rows, ..5));
        Assert.Equal(DBNull.Value, rows[0]["diffQty"]);
        // Card '2' gives 8 − 10 = −2; card '1', with a null count, gives DBNull.
        Assert.Equal(-2m, rows[1]["diffQty"]);
    }

    [Fact]
    public void GetCartonDetailListsTheOrdersCartons()
    {
        Put("insert g_Checking_listDetail values ('A','1',1,1,1,10,8,1,null,null),('A','2',2,2,2,3,4,2,null,null),('B','3',1,1,1,1,1,1,null,null);");
        // Sorts by carton_no here so that the checks don't depend on the order the query returns.
        DataRow[] rows = app.GetCartonDetail("A").Select("", "carton_no");
        // Carton 2 uses ids 2, which have no lookup rows, so its names come back empty.
        Assert.Equal("A,W,L,P,1,A,,,,2", Join(rows, ..5));
        Assert.Equal("E,", Join(rows, 8..9));
        Assert.Equal(-2m, rows[0]["diffQty"]);
    }
}
