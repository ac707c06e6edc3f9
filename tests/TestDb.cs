using System.Configuration;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace eem.Tests
{
    // 测试用：直接对测试数据库执行SQL（造数和读回）
    static class TestDb
    {
        public static string ConStr = ConfigurationManager.ConnectionStrings["eem"].ConnectionString;

        public static int Exec(string sql, params object[] zhi)
        {
            // Each call opens its own connection, so statements never share a transaction or
            // session state.
            using (var cn = new MySqlConnection(ConStr))
            {
                cn.Open();
                var cmd = new MySqlCommand(sql, cn);
                // Arguments bind by position to @p0, @p1, …; the SQL must use exactly those names.
                for (int i = 0; i < zhi.Length; i++) cmd.Parameters.AddWithValue("@p" + i, zhi[i]);
                return cmd.ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql, params object[] zhi)
        {
            using (var cn = new MySqlConnection(ConStr))
            {
                cn.Open();
                var cmd = new MySqlCommand(sql, cn);
                for (int i = 0; i < zhi.Length; i++) cmd.Parameters.AddWithValue("@p" + i, zhi[i]);
                return cmd.ExecuteScalar();
            }
        }
    }
}
