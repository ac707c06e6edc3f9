/*
 * Keeps the logged-in user's identity, organisation units and permissions in process-wide static
 * fields. They start empty, so code that reads them before they are assigned sees "" or an empty
 * array. ServerIP and ServerPort are read from appSettings when the class is first used and are
 * null when a key is absent.
 */
using System.Configuration;

namespace zentedor.myclass
{
    /// <summary>
    /// 当前登录用户的信息，登录窗体验证成功后填写，各窗体直接读取
    /// </summary>
    public static class Publec_Class
    {
        public static string UserID = "";//基础表用户信息的sheetid
        public static string UserName = "";//用户名
        public static string UserAccount = "";//账号
        public static string UserXiTongquanxian = "";//系统权限，以^分隔
        public static string UserCompanyID = "";
        public static string UserCompanyName = "";
        public static string SystemCompanyID = "";//系统所属公司，取登录用户的公司
        public static string SystemCompanyName = "";
        public static string UserFactoryID = "";
        public static string UserFactoryName = "";
        public static string UserPlantID = "";//车间
        public static string UserPlantName = "";
        public static string Userxxdw = "";//消息单位，以★分隔
        public static string[] Productliulanquanxian = new string[0];//产品浏览权限
        public static string ServerIP = ConfigurationManager.AppSettings["ServerIP"];//消息服务器，取自配置文件
        public static string ServerPort = ConfigurationManager.AppSettings["ServerPort"];
    }
}
