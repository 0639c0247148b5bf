/*
 * Pairs a plot format with contents held in an in-memory stream that starts empty.
 */
using System.IO;

namespace Talnonex.AccuMark.DataModels.PlotFiles
{
    public class PlotFileData : TalnonexData
    {
        public PlotFileData()
        {
            this.Contents = new MemoryStream();
        }

        public PlotFileFormat Format { get; set; }
        public MemoryStream Contents { get; set; }
    }
}
