/*
 * Holds the output of a cut as three in-memory streams: NC commands, a report and label commands.
 */
using System.IO;

namespace Talnonex.AccuMark.DataModels.CutFiles
{
    public class CutFileData : TalnonexData
    {
        #region Constructors
        /// <summary>
        /// Each stream starts empty, so a fresh instance has no null stream.
        /// </summary>
        public CutFileData()
        {
            NcCommands = new MemoryStream();
            Report = new MemoryStream();
            LabelCommands = new MemoryStream();
        }

        #endregion
        #region Properties
        public MemoryStream NcCommands { get; set; }
        public MemoryStream Report { get; set; }
        public MemoryStream LabelCommands { get; set; }

        #endregion
        #region instance methods
        #endregion
    }
}
