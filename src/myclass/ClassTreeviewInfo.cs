/*
 * Groups fifteen string values in one object with no behaviour of its own: each public property
 * reads and writes its own private backing field, with no checks, conversion or links between
 * properties. Callers can fill an instance and read it back in any order.
 */
namespace zentedor.myclass
{
    public class ClassTreeviewInfo
    {
        /// <summary>
        /// This field has no initializer, so treeviewID returns null on a new instance until it is
        /// set. Every other property here starts as the empty string.
        /// </summary>
        private string TreeviewID;
        public string treeviewID
        {
            get { return TreeviewID; }
            set { TreeviewID = value; }
        }

        /// <summary>
        /// Because this field starts at "", reading the property before it is set gives an empty
        /// string rather than null.
        /// </summary>
        private string TreeviewContent = "";
        public string treeviewContent
        {
            get { return TreeviewContent; }
            // Setters store the value unchanged, so assigning null later makes the getter return
            // null despite the "" default.
            set { TreeviewContent = value; }
        }

        private string TreeviewFirstName = "";
        public string treeviewFirstName
        {
            get { return TreeviewFirstName; }
            set { TreeviewFirstName = value; }
        }

        private string TreeviewSecondName = "";
        public string treeviewSecondName
        {
            get { return TreeviewSecondName; }
            set { TreeviewSecondName = value; }
        }

        private string TreeviewThirdName = "";
        public string treeviewThirdName
        {
            get { return TreeviewThirdName; }
            set { TreeviewThirdName = value; }
        }

        /// <summary>
        /// The three ID properties and the three name properties are separate fields. Nothing keeps
        /// treeviewFirstID and treeviewFirstName in step, so code that sets one must set the other
        /// itself.
        /// </summary>
        private string TreeviewFirstID = "";
        public string treeviewFirstID
        {
            get { return TreeviewFirstID; }
            set { TreeviewFirstID = value; }
        }

        private string TreeviewSecondID = "";
        public string treeviewSecondID
        {
            get { return TreeviewSecondID; }
            set { TreeviewSecondID = value; }
        }

        private string TreeviewThirdID = "";
        public string treeviewThirdID
        {
            get { return TreeviewThirdID; }
            set { TreeviewThirdID = value; }
        }

        private string TreeviewInstruction = "";
        public string treeviewInstruction
        {
            get { return TreeviewInstruction; }
            set { TreeviewInstruction = value; }
        }

        private string TreeviewWeiyibiaoshi = "";
        public string treeviewWeiyibiaoshi
        {
            get { return TreeviewWeiyibiaoshi; }
            set { TreeviewWeiyibiaoshi = value; }
        }

        private string TreeviewTixingriqi = "";
        public string treeviewTixingriqi
        {
            get { return TreeviewTixingriqi; }
            set { TreeviewTixingriqi = value; }
        }

        private string TreeviewBaomidengji = "";
        public string treeviewBaomidengji
        {
            get { return TreeviewBaomidengji; }
            set { TreeviewBaomidengji = value; }
        }

        private string TreeviewBaobiaomingcheng = "";
        public string treeviewBaobiaomingcheng
        {
            get { return TreeviewBaobiaomingcheng; }
            set { TreeviewBaobiaomingcheng = value; }
        }

        private string TreeviewGudinglieming = "";
        public string treeviewGudinglieming
        {
            get { return TreeviewGudinglieming; }
            set { TreeviewGudinglieming = value; }
        }

        /// <summary>
        /// The class defines no equality or copying, so two instances holding identical values are
        /// still distinct references.
        /// </summary>
        private string TreeviewLieminghuizong = "";
        public string treeviewLieminghuizong
        {
            get { return TreeviewLieminghuizong; }
            set { TreeviewLieminghuizong = value; }
        }
    }
}
