/*
 * Prints each check order, then under it that order's lines and cartons, as tab-separated rows.
 */
#:project ../src/Com.Garravik.MES.App.csproj
using System.Data;
using ApServerProvider;
using Com.Garravik.MES.App;

StockQueryDefineApp app = new(new RemotingProxy("Server=127.0.0.1;Port=3307;Database=mes;User ID=root"));
foreach (DataRow order in app.GetCheckOrder().Rows)
{
    Print(order);
    // The order number picks which lines and cartons are printed under this order.
    string orderNo = (string)order["order_no"];
    foreach (DataRow line in app.GetDetail(orderNo).Rows) Print(line);
    foreach (DataRow carton in app.GetCartonDetail(orderNo).Rows) Print(carton);
}

static void Print(DataRow row) => Console.WriteLine(string.Join("\t", row.ItemArray));
