namespace LANTATRA.WSCalls.OBC.ralrovik
{
    public class EndObcTripEventInfo : TripEventInfo
    {
        private int realizedKmField;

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
