/*
 * Trip event that also carries the kilometres driven, which XmlSerializer writes as an unqualified
 * realizedKm element next to the fields inherited from TripEventInfo.
 */
namespace LANTATRA.WSCalls.OBC.ralrovik
{
    public class EndObcTripEventInfo : TripEventInfo
    {
        private int realizedKmField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int realizedKm
        {
            get
            {
                return this.realizedKmField;
            }
            set
            {
                this.realizedKmField = value;
            }
        }
    }    
}
