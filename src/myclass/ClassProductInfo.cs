/*
 * Holds one product tree node's values as string properties. Each property starts as an empty
 * string, so a node that fills only its own levels yields "" rather than null for the others.
 * Treeviewjibie is text, so level checks compare strings such as "2", not numbers.
 */
namespace zentedor.myclass
{
    /// <summary>
    /// 产品树节点的信息：首页“产品”的树视图每个节点的Tag，打开功能窗体时传入
    /// Treeviewjibie：0大类，1中类，2产品名称，3产品编码，100未选择
    /// </summary>
    public class ClassProductInfo
    {
        public string Treeviewjibie { get; set; } = "";
        public string ProductdaleiID { get; set; } = "";//大类编码
        public string Productdaleiname { get; set; } = "";//产品大类
        public string ProductzhongleiID { get; set; } = "";//中类编码
        public string Productzhongleiname { get; set; } = "";//产品中类
        public string Productname { get; set; } = "";//产品名称
        public string ProductID { get; set; } = "";//产品编码
        public string ProductFactory { get; set; } = "";//生产企业
        public string ProductGrade { get; set; } = "";//等级
        public string ProductSpecification { get; set; } = "";//规格牌号
        public string ProductType { get; set; } = "";//物料类型
        public string ProductSellingCompanyID { get; set; } = "";//公司代码
        public string ProductSellingCompanyName { get; set; } = "";//公司名称
    }
}
