using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Linq;

namespace ProductionMap.Context
{
    public class VendorType
    {
        // Named outside EF's backing-field convention, so EF goes through XmlInterface.
        private string text;
        private string loaded;

        public int Id { get; set; }

        public string VendorName { get; set; }

        public string XmlInterface
        {
            get
            {
                return text ?? (loaded == null ? null : Interface.ToString());
            }
            set
            {
                text = value;
                if (value != null)
                {
                    loaded = value;
                }
            }
        }

        // Parsed when read from the last XML set; throws where it does not parse.
        [NotMapped]
        public XElement Interface
        {
            get
            {
                return loaded == null ? null : XElement.Parse(loaded);
            }
        }
    }
}
