using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using zentedor.myclass;

namespace zentedor.功能窗体.登录窗体
{
    public partial class 登录 : Form
    {
        public ClassOptionData OptionData = new ClassOptionData();

        public 登录()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按账号取用户，密码经jiami_m5加密后比对，成功则填写Publec_Class
        /// </summary>
        public bool 登录验证(string zhanghao, string mima)
        {
            DataTable dt = new DataTable();
            using (MySqlConnection cn = new MySqlConnection(OptionData.ConStr))
            {
                MySqlDataAdapter adp = new MySqlDataAdapter("select * from 基础表用户信息 where 账号 = @zhanghao", cn);
                adp.SelectCommand.Parameters.AddWithValue("@zhanghao", zhanghao);
                adp.Fill(dt);
            }
            // Login fails when no row matches 账号, or when the stored 密码 differs from jiami_m5 of
            // the typed password. If 账号 is repeated, only the first row is checked.
            if (dt.Rows.Count == 0 || dt.Rows[0]["密码"].ToString() != Form1.jichulei.jiami_m5(mima))
            {
                return false;
            }
            DataRow dr = dt.Rows[0];
            Publec_Class.UserID = dr["sheetid"].ToString();
            Publec_Class.UserName = dr["用户名"].ToString();
            Publec_Class.UserAccount = dr["账号"].ToString();
            Publec_Class.UserXiTongquanxian = dr["系统权限"].ToString();
            Publec_Class.UserCompanyID = dr["公司编码"].ToString();
            Publec_Class.UserCompanyName = dr["公司名称"].ToString();
            // The system company starts out equal to the user's own company.
            Publec_Class.SystemCompanyID = Publec_Class.UserCompanyID;
            Publec_Class.SystemCompanyName = Publec_Class.UserCompanyName;
            Publec_Class.UserFactoryID = dr["工厂编码"].ToString();
            Publec_Class.UserFactoryName = dr["工厂名称"].ToString();
            Publec_Class.UserPlantID = dr["车间编码"].ToString();
            Publec_Class.UserPlantName = dr["车间名称"].ToString();
            Publec_Class.Userxxdw = dr["消息单位"].ToString();
            // 产品浏览权限 is stored '^'-separated and empty entries are dropped, so ^a^^b^ gives the
            // array a, b.
            Publec_Class.Productliulanquanxian = dr["产品浏览权限"].ToString().Split(new char[] { '^' }, StringSplitOptions.RemoveEmptyEntries);
            return true;
        }

        private void button登录_Click(object sender, EventArgs e)
        {
            // The account is trimmed but the password is not, so spaces typed around the password
            // count.
            if (登录验证(textBox账号.Text.Trim(), textBox密码.Text))
            {
                // Setting DialogResult closes the modal dialog. A failed login keeps it open and
                // clears only the password.
                this.DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show("账号或密码错误，请重新输入！", "提示");
            textBox密码.Text = "";
            textBox密码.Focus();
        }

        private void button取消_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
