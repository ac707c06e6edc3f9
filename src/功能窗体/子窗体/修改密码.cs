/*
 * Changes the password of the logged-in user: the OK button passes the three boxes to 密码修改 and
 * shows whatever message comes back. 密码修改 rejects a mismatched confirmation before touching the
 * database. It then reads the stored value for Publec_Class.UserID and compares it with jiami_m5
 * of the old password. On a match it writes jiami_m5 of the new password.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using zentedor.myclass;

namespace zentedor.功能窗体.子窗体
{
    /// <summary>
    /// 修改密码：登录用户修改自己的密码，原密码核对后，新密码经jiami_m5加密保存
    /// </summary>
    public partial class 修改密码 : Form
    {
        public ClassOptionData OptionData = new ClassOptionData();

        public 修改密码()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 修改登录用户的密码，返回提示信息；成功时返回“密码修改成功！”
        /// </summary>
        public string 密码修改(string yuanmima, string xinmima, string querenmima)
        {
            if (xinmima != querenmima)
            {
                return "两次输入的新密码不一致，烦请检查！";
            }
            using (MySqlConnection cn = new MySqlConnection(OptionData.ConStr))
            {
                cn.Open();
                MySqlCommand cmd = new MySqlCommand("select 密码 from 基础表用户信息 where sheetid = @sheetid", cn);
                cmd.Parameters.AddWithValue("@sheetid", Publec_Class.UserID);
                object mima = cmd.ExecuteScalar();
                // ExecuteScalar returns null when no row has this sheetid, and that case is
                // reported the same way as a wrong old password.
                if (mima == null || mima.ToString() != Form1.jichulei.jiami_m5(yuanmima))
                {
                    return "原密码错误，烦请检查！";
                }
                cmd = new MySqlCommand("update 基础表用户信息 set 密码 = @mima where sheetid = @sheetid", cn);
                cmd.Parameters.AddWithValue("@mima", Form1.jichulei.jiami_m5(xinmima));
                cmd.Parameters.AddWithValue("@sheetid", Publec_Class.UserID);
                cmd.ExecuteNonQuery();
            }
            return "密码修改成功！";
        }

        private void button确定_Click(object sender, EventArgs e)
        {
            string tishi = 密码修改(textBox原密码.Text, textBox新密码.Text, textBox确认密码.Text);
            MessageBox.Show(tishi, "提示");
            // Success is detected by comparing with the exact text that 密码修改 returns, so that
            // literal must be changed in both places together; with any other message the form
            // stays open.
            if (tishi == "密码修改成功！")
            {
                this.Close();
            }
        }

        private void button取消_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
