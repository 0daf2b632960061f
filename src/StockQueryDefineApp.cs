/*
 * Reads stock-count orders and their lines through the remoting proxy, returning each result as a
 * DataTable. The constructor points the inherited table and key settings at the count-order header
 * table. GetCheckOrder lists headers, and an order number from that list feeds GetDetail for
 * card-level lines or GetCartonDetail for carton-level lines. Names come from correlated
 * subqueries, and diffQty is counted minus stock quantity.
 */
using System.Collections;
using System.Text;
using ApServerProvider;
using System.Data;
namespace Com.Garravik.MES.App
{
   public class StockQueryDefineApp : BaseApp
    {
        public StockQueryDefineApp(RemotingProxy remotingProxy)
            : base(remotingProxy)
        {
            TABLE_NAME = "g_Checking_listMain";
            PK_NAME = "ruid";
        }

        /// <summary>
        /// 获取盘点单号
        /// </summary>
        /// <returns></returns>
        public DataTable GetCheckOrder()
        {
            StringBuilder sb = new StringBuilder(1024);
            // Only headers with status '2' are listed, newest input first. A header whose factory
            // or warehouse id has no match still appears, with a null name.
            sb.Append(@"select order_no,(select factory_name from sys_factory as f where f.factory_id = g.factory_id) as factoryName,(select warehouse_name from sys_warehouse as w where w.warehouse_id = g.warehouse_id) as warehouseName ,inp_dt,chk_date from g_Checking_listMain as g where status = '2' order by inp_dt desc");
            return _remotingProxy.GetDataTable(sb.ToString());
        }

        /// <summary>
        /// 获取盘点单 明细
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public DataTable GetDetail(string order)
        {
            Hashtable ht = new Hashtable();
            // The order number is bound as the @order parameter instead of being concatenated into
            // the SQL text.
            ht.Add("@order", order);
            StringBuilder sb = new StringBuilder(1024);
            // For example, chk_qty 8 against stock_qty 10 gives diffQty -2, a shortage. Rows are
            // sorted by card_no.
            sb.Append(@"select card_no,(select locate_name from sys_locate as l where l.locate_id = g.locate_id) as locateName,(select part_no from sys_part as p where p.part_id = g.part_id) as partNo,(select part_spec from sys_part as p where p.part_id = g.part_id) as partNote,(select uom from sys_part as p where p.part_id = g.part_id) as Uti,stock_qty,chk_qty,(chk_qty - stock_qty) as diffQty from g_Checking_listSub as g where order_no =@order order by card_no");
            return _remotingProxy.GetDataTable(sb.ToString(), ht);
        }

        /// <summary>
        /// 获取盘点单中箱子信息
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public DataTable GetCartonDetail(string order)
        {
            Hashtable ht = new Hashtable(1);
            ht.Add("@order", order);
            StringBuilder sb = new StringBuilder(1024);
            // This query has no ORDER BY, so row order is not fixed. userName is null when
            // update_userid matches no employee.
            sb.Append(@"select order_no,(select warehouse_name from sys_warehouse as w where w.warehouse_id = g.warehouse_id) as warehouseName,(select locate_name from sys_locate as l where l.locate_id = g.locate_id) as locateName,(select part_no from sys_part as p where p.part_id = g.part_id) as partName,carton_no,stock_qty,chk_qty,(chk_qty - stock_qty) as diffQty,(select emp_name from sys_emp where emp_id = g.update_userid) as userName,g.update_ymd,g.update_hms from g_Checking_listDetail as g where order_no = @order");
            return _remotingProxy.GetDataTable(sb.ToString(), ht);
        }


    }
}
