/*
 * Records one lay rule slide event: X, Y, dX and dY values, the cartoon id, the event type and an
 * event flag. Numbers start at zero and the event type at SLIDE_EVENT_DUMMOVE.
 */
namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerLayRuleSlideInfo
    {
        public MarkerLayRuleSlideInfo()
        {
            X = 0;
            Y = 0;
            dX = 0;
            dY = 0;
            CartoonId = 0;
            EventType = LayruleEventType.SLIDE_EVENT_DUMMOVE;
            EventFlag = 0;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double dX { get; set; }

        public double dY { get; set; }

        public int CartoonId { get; set; }

        public LayruleEventType EventType { get; set; }

        public int EventFlag { get; set; }
    }
}
