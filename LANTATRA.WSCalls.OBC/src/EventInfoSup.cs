/*
 * Gives read-only access to the reason and status ids of a wrapped EventRef, and provides two
 * comparers that order by statusReasonSeq. One compares EventRef objects directly; the other
 * compares named objects through the EventRef whose reasonId equals their id.
 */
using System;
using System.Collections.Generic;

namespace LANTATRA.WSCalls.OBC.ralrovik
{
    public class EventInfoSup
    {
        private EventRef _event;

        public EventRef Event
        {
            get { return _event; }
            set { _event = value; }
        }

        /// <summary>
        /// Both ids read through Event, so Event must be set before either property is read, or a
        /// NullReferenceException follows.
        /// </summary>
        public string ReasonId  { get { return Event.reasonId; } }

        public string StatusId { get { return Event.statusId; } }
    }

    class EventRefSorter : IComparer<EventRef>
    {
        #region IComparer Members

        public int Compare(EventRef x, EventRef y)
        {
            // A null argument compares as equal to anything, and a missing statusReasonSeq counts
            // as 0.
            if (x == null || y == null)
                return 0;
            int i = x.statusReasonSeq ?? 0;
            int j = y.statusReasonSeq ?? 0;
            return i.CompareTo(j);
        }

        #endregion
    }

    class ByEventRefSorter : IComparer<ObjectRefNamed>
    {
        private List<EventRef> _refList;

        public ByEventRefSorter(List<EventRef> refList)
        {
            _refList = refList;
        }

        #region IComparer Members

        public int Compare(ObjectRefNamed x, ObjectRefNamed y)
        {
            if (x == null || y == null)
                return 0;
            // Find returns the first EventRef whose reasonId equals the object's id, or null. An
            // unmatched object then sorts with sequence 0, so an unmatched object sorts before one
            // whose sequence is 3.
            EventRef er1 = _refList.Find((eventcode) => { return eventcode.reasonId == x.id; });
            EventRef er2 = _refList.Find((eventcode) => { return eventcode.reasonId == y.id; });
            int i = er1?.statusReasonSeq ?? 0;
            int j = er2?.statusReasonSeq ?? 0;
            return i.CompareTo(j);
        }

        #endregion
    }
}
