/*
 * Pairs a payload string, empty by default, with its TransferEncoding tag. EMPTY is one static
 * instance shared by all references to it.
 */
using System.Text;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    public class TransferObject_ApiModel
    {
        public TransferEncoding Encoding { get; set; }

        public string Value { get; set; } = string.Empty;

        public static TransferObject_ApiModel EMPTY = new TransferObject_ApiModel();
    }
}
