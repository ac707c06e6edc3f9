/*
 * Wraps MySQL access for a WinForms app. Each method builds its own connection from ConStr, runs
 * one SQL string, and returns a success flag, a scalar string, an open reader, an adapter or a
 * filled DataSet. Positional arguments bind to @p0, @p1 and so on in order, and the blob helper
 * binds a byte array to @img. No connection is shared between calls. The two reader methods keep
 * theirs open until the caller closes the returned reader.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using MySql.Data.MySqlClient;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace zentedor.myclass
{
    public class ClassOptionData:Component
    {
        //ini所需的API函数声明
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// The inline fallback is used only when configuration has no "eem" entry. Every method
        /// reads this field when it is called, so changing it affects later calls only.
        /// </summary>
        public string ConStr = System.Configuration.ConfigurationManager.ConnectionStrings["eem"]?.ConnectionString ?? "Server=203.0.113.10;User Id=eem;PORT=9002; Password=YOUR_PASSWORD_HERE;Persist Security Info=True;Database=eem;Allow User Variables = True;Charset=utf8mb4;Connect Timeout=30;Default Command Timeout=0";
        public ClassOptionData()
        {
        }
        //canshu依次对应SQL里的@p0、@p1……
        public bool ExSQL(string SQLString, params object[] canshu)
        {
            using (MySqlConnection cn = new MySqlConnection(ConStr))
            {
                using (MySqlCommand cmd = new MySqlCommand(SQLString, cn))
                {
                    // For example, ExSQL("UPDATE t SET a=@p0 WHERE id=@p1", 5, 7) binds @p0 to 5
                    // and @p1 to 7, following the index of each argument.
                    for (int i = 0; i < canshu.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("@p" + i.ToString(), canshu[i]);
                    }
                    try
                    {
                        cn.Open();
                        cmd.ExecuteNonQuery();
                        return true;
                    }
                    catch (Exception e)
                    {
                        // Any failure shows the same message box and returns false, whether the
                        // connection failed or the statement was rejected, so callers never see
                        // the exception itself.
                        cn.Close();
                        MessageBox.Show("远程连接失败，烦请与管理员联系！！！!");
                        return false;
                    }
                }
            }
        }

        public string ExSQLExecute(string SQLStr)
        {
            string strRes = "";
            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConStr))
                using (MySqlCommand cmd = new MySqlCommand(SQLStr, conn))
                {
                    conn.Open();
                    // ExecuteScalar yields the first column of the first row. Convert.ToString
                    // turns both a missing row and a NULL value into "", so callers cannot tell
                    // those cases apart.
                    strRes = Convert.ToString(cmd.ExecuteScalar());
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return strRes;
        }
        public DbDataReader ExDbDReDr(string strSQL)
        {
            MySqlConnection conn = new MySqlConnection(ConStr);
            MySqlCommand cmd = new MySqlCommand(strSQL, conn);
            try
            {
                conn.Open();
                DbDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // This first Read already moves onto row one, so callers read the current values
                // directly and their own first Read goes to row two. Its result is discarded, so
                // an empty result set is not reported here. CommandBehavior.CloseConnection makes
                // closing the reader also close the connection.
                reader.Read();
                return reader;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        //返回reader控件
        public MySqlDataReader ExSQLReDr(string strSQL)
        {
            MySqlConnection conn = new MySqlConnection(ConStr);
            MySqlCommand cmd = new MySqlCommand(strSQL, conn);
            try
            {
                conn.Open();
                MySqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Behaves like ExDbDReDr, but the reader is typed as MySqlDataReader.
                reader.Read();
                return reader;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public MySqlDataAdapter Get_Adapter(string SQL)
        {
            MySqlConnection MSQLcn = new MySqlConnection(ConStr);//声明MYSQL连接对象
            // Opening and closing at once makes an unreachable server throw here. The adapter
            // reopens the closed connection by itself whenever it fills.
            MSQLcn.Open();
            MSQLcn.Close();
            MySqlDataAdapter adp = new MySqlDataAdapter(SQL, MSQLcn);//建立adp控件,描述连接mysql数据库的对象
            return adp;
        }
        //tablename里面放的什么内容并不重要，
        public DataSet ExSQLDataSet(string SQL, string tablename, params object[] canshu)
        {
            DataSet ds = new DataSet();//建立dataset对象
            MySqlConnection MSQLcn = new MySqlConnection(ConStr);//声明MYSQL连接对象
            try
            {
                MSQLcn.Open();
                //打开连接
                MySqlDataAdapter adp = new MySqlDataAdapter(SQL, MSQLcn);//建立adp控件,描述连接mysql数据库的对象
                for (int i = 0; i < canshu.Length; i++)
                {
                    adp.SelectCommand.Parameters.AddWithValue("@p" + i.ToString(), canshu[i]);
                }
                MySqlCommandBuilder sqlsr = new MySqlCommandBuilder(adp);//建立更新时自动生成命令对象，必需的
                adp.Fill(ds, "tablename");//DataSet中的名称
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // The connection is closed whether Fill succeeded or threw. The DataSet stays
                // usable afterwards because its rows are held in memory.
                MSQLcn.Close();
            }
            return ds;
        }

        public bool SqlCom(byte[] buffByte, string SQLStr)
        {
            try
            {
                // SQLStr must contain an @img placeholder, and the parameter size is taken from
                // the array length. Any exception, including one from a null array, returns false
                // without a message.
                MySqlConnection SqlF0 = new MySqlConnection(ConStr);
                SqlF0.Open();
                MySqlCommand myCmd = new MySqlCommand(SQLStr, SqlF0);
                //向myCmd的参数集合添加图像字段
                myCmd.Parameters.Add("@img", MySqlDbType.Blob, buffByte.Length);
                //给图片参数赋上图片数据
                myCmd.Parameters["@img"].Value = buffByte;
                //执行，并捕获执行失败异常信息，
                myCmd.ExecuteNonQuery();
                SqlF0.Close();
                SqlF0.Dispose();
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
    }
}
