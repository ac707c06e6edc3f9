/*
 * Seeds one user row, checks that 登录验证 rejects a wrong password or an unknown account and accepts
 * the right pair, then checks that success fills Publec_Class, and finally deletes the row.
 */
using zentedor;
using zentedor.myclass;
using zentedor.功能窗体.登录窗体;
using Xunit;

namespace eem.Tests
{
    public class 登录Tests
    {
        [Fact]
        public void 正确密码登录并填写用户信息_错误密码被拒绝()
        {
            // Clears any row left over from an interrupted run before seeding.
            TestDb.Exec("delete from 基础表用户信息 where 账号 = 'test_denglu'");
            // 登录验证 must apply jiami_m5 to the typed password for it to match this stored value.
            TestDb.Exec("insert into 基础表用户信息(公司编码,公司名称,工厂编码,车间编码,用户名,账号,密码,系统权限,产品浏览权限,消息单位) values('01','测试公司','0101','010101','测试用户','test_denglu',@p0,'^公司管理员^','^产品_销售^产品_战略客户^','★')",
                Form1.jichulei.jiami_m5("mima123"));
            try
            {
                using (var denglu = new 登录())
                {
                    Assert.False(denglu.登录验证("test_denglu", "cuowu"));
                    Assert.False(denglu.登录验证("meiyouzhegeren", "mima123"));
                    Assert.True(denglu.登录验证("test_denglu", "mima123"));
                }
                Assert.Equal("测试用户", Publec_Class.UserName);
                Assert.Equal("01", Publec_Class.SystemCompanyID);
                Assert.Equal("010101", Publec_Class.UserPlantID);
                // The stored '^产品_销售^产品_战略客户^' must come back as exactly these two entries.
                Assert.Equal(new[] { "产品_销售", "产品_战略客户" }, Publec_Class.Productliulanquanxian);
            }
            finally
            {
                // Runs even when an assertion fails.
                TestDb.Exec("delete from 基础表用户信息 where 账号 = 'test_denglu'");
            }
        }
    }
}
