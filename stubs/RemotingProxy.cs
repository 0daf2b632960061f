// Stand-in for the application server's proxy: runs the SQL on MariaDB.
using System.Collections;
using System.Data;
using MySqlConnector;
namespace ApServerProvider
{
    public class RemotingProxy
    {
        private readonly string _connectionString;

        public RemotingProxy(string connectionString)
        {
            _connectionString = connectionString;
        }

        public DataTable GetDataTable(string sql) => GetDataTable(sql, new Hashtable());

        public DataTable GetDataTable(string sql, Hashtable ht)
        {
            MySqlDataAdapter adapter = new MySqlDataAdapter(sql, _connectionString);
            foreach (DictionaryEntry entry in ht)
                adapter.SelectCommand.Parameters.AddWithValue((string)entry.Key, entry.Value);
            DataTable table = new DataTable();
            adapter.Fill(table);
            return table;
        }
    }
}
