/*
 * Carries a Darokhane's name, mobile and description for display; each string getter passes the
 * stored field through BaseStatic.ReplaceFunction on every read, while the setter stores the raw
 * value.
 */
using Garratix.BusinessLogic.Cmn;
namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneDarokhaneConatctInfo : BaseEntity
    {

        public int DarokhaneID { get; set; }

        private string _DarokhaneName;

        public string DarokhaneName {
            // The field keeps the raw value, so every read runs the replacement on the original
            // value, never on an already replaced one.
            get { return BaseStatic.ReplaceFunction(_DarokhaneName); }
            set { _DarokhaneName = value; }
        }

        private string _Mobile;

        public string Mobile {
            get { return BaseStatic.ReplaceFunction(_Mobile); }
            set { _Mobile = value; }
        }

        private string _description;

        public string description {
            get { return BaseStatic.ReplaceFunction(_description); }
            set { _description = value; }
        }

    }

}
