using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Markers
{
    /// <summary>
    /// Defines the manufacturing state of a marker.
    /// </summary>
    public enum MarkerStatus
    {
        /// <summary>
        /// Identifies parsing errors so that the case
        /// never silently reverts to Unmade.
        /// (Generated when previously unexported data is converted to SDSXML).
        /// </summary>
        Undefined = -1,

        /// <summary>
        /// The marker has not been made for the order(s) assigned to it.
        /// </summary>
        Unmade = 0,

        /// <summary>
        /// The marker has been made successfully for the order(s) assigned to it.
        /// </summary>
        Made = 1,

        /// <summary>
        /// Super marker sets manually, markers auto-approve by setup.
        /// </summary>
        Approved = 2,

        /// <summary>
        /// Marker is made and requires manual approval before manufacturing can occur
        /// for the marker including drying, cutting and plotting.
        /// </summary>
        NeedsApproval = 3
    }
}
