/*
 * Covers helpers reached through Form1.jichulei and a ClassOptionData instance: the jiami_m5
 * string transform, query execution, number parsing, date text, and embedding a form in a panel.
 */
using System.Windows.Forms;
using zentedor;
using Xunit;

namespace eem.Tests
{
    public class basicclassTests
    {
        [Fact]
        public void jiami_m5_空密码与密码重置写入的值相同_不同密码不同()
        {
            // The empty input is pinned to one fixed constant.
            Assert.Equal("D41D8CD98F0B24E980998ECF8427E", Form1.jichulei.jiami_m5(""));
            Assert.NotEqual(Form1.jichulei.jiami_m5("a"), Form1.jichulei.jiami_m5("b"));
        }

        [Fact]
        public void ExSQLExecute_没有行时为空_出错时报错()
        {
            var od = new zentedor.myclass.ClassOptionData();
            // A query with no rows yields an empty string, while a missing table must throw rather
            // than return a value.
            Assert.Equal("", od.ExSQLExecute("select 账号 from 基础表用户信息 where 1=0"));
            Assert.ThrowsAny<System.Exception>(() => od.ExSQLExecute("select 账号 from 没有这个表"));
        }

        [Fact]
        public void string_to_double_空值和非数值为0()
        {
            Assert.Equal(12.5, Form1.jichulei.string_to_double("12.5"));
            Assert.Equal(0, Form1.jichulei.string_to_double(""));
            Assert.Equal(0, Form1.jichulei.string_to_double("abc"));
        }

        [Fact]
        public void thisdate_按调用方的截取得到年月日()
        {
            string riqi = Form1.jichulei.thisdate();
            Assert.Matches(@"^\d{4}年\d{2}月\d{2}日$", riqi);
            // Substring(2, 8) of 2024年05月07日 is 24年05月07, which the replacements turn into
            // 24-05-07.
            Assert.Matches(@"^\d{2}-\d{2}-\d{2}$", riqi.Substring(2, 8).Replace("年", "-").Replace("月", "-"));
        }

        [Fact]
        public void 功能窗体显示在panel里_FindForm按Tag找到它()
        {
            using (var zhu = new Form())
            {
                var panel = new Panel();
                zhu.Controls.Add(panel);
                var chuangti = new Form { Tag = "test_tag" };
                Form1.jichulei.功能窗体显示(chuangti, panel);
                Assert.Same(panel, chuangti.Parent);
                // The embedded form must stop being top-level and fill the panel. FindForm is
                // checked only after the host is shown, and an unknown tag gives null.
                Assert.False(chuangti.TopLevel);
                Assert.Equal(DockStyle.Fill, chuangti.Dock);
                zhu.Show();
                Assert.Same(chuangti, Form1.jichulei.FindForm("test_tag"));
                Assert.Null(Form1.jichulei.FindForm("meiyou"));
            }
        }
    }
}
