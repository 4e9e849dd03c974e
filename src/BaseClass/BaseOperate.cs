using System.Configuration;
using System.Data;
using System.Text;
using MySqlConnector;

namespace CRM.BaseClass
{
    /// <summary>
    /// 基本操作類: queries the database named by the connection string "temple" in App.config.
    /// </summary>
    public class BaseOperate
    {
        private static string ConnectionString =>
            ConfigurationManager.ConnectionStrings["temple"].ConnectionString;

        /// <summary>
        /// Runs the query and returns a DataSet holding its rows in one table named table.
        /// </summary>
        public DataSet getds(string sql, string table, params MySqlParameter[] parameters)
        {
            DataSet ds = new DataSet();
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(sql, conn))
            {
                adapter.SelectCommand.Parameters.AddRange(parameters);
                adapter.Fill(ds, table);
            }
            return ds;
        }

        /// <summary>
        /// Runs the query and returns a reader whose Close() also closes its connection.
        /// </summary>
        public IDataReader getread(string sql)
        {
            MySqlConnection conn = new MySqlConnection(ConnectionString);
            conn.Open();
            return new MySqlCommand(sql, conn).ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// The amount in capital numerals, e.g. 1000500 gives 壹佰萬零伍佰: one 零 stands for a run
        /// of zeros inside the number, none is written at its end.
        /// </summary>
        public string num_convert(long num)
        {
            if (num == 0)
                return "零";
            const string digits = "零壹貳參肆伍陸柒捌玖";
            string[] units = { "", "拾", "佰", "仟" };
            string[] sections = { "", "萬", "億", "兆", "京" };
            string figures = num.ToString();
            StringBuilder text = new StringBuilder();
            bool zero = false, inSection = false;
            for (int i = 0; i < figures.Length; i++)
            {
                int place = figures.Length - 1 - i;
                int d = figures[i] - '0';
                if (d == 0)
                    zero = true;
                else
                {
                    if (zero)
                        text.Append('零');
                    zero = false;
                    inSection = true;
                    text.Append(digits[d]).Append(units[place % 4]);
                }
                if (place % 4 == 0 && inSection)
                {
                    text.Append(sections[place / 4]);
                    inSection = false;
                }
            }
            return text.ToString();
        }
    }
}
