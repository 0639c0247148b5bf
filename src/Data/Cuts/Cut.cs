/*
 * Holds one cut file's NC command text, description, labeller data and report, and turns the NC
 * text into polygons for preview. Assigning a different NCData string stores it and runs ParseNC.
 * ParseNC rewinds a shared read cursor and pulls star-terminated commands through ReadCommand,
 * building CutPolygon objects made of CutSegment runs tagged with the active tool. The polygon
 * list is created lazily, and its ListChanged event is relayed as a Polygons change, so clearing
 * and refilling it during a parse raises notifications. BoundingBox is recomputed from the
 * polygons on every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Talnonex.AccuMark.Generics;

namespace Talnonex.AccuMark.Data.Cuts
{
    [XmlRoot]
    public class Cut : AccuMarkData, IPreviewable<int>
    {
        #region Public Properties

        [Category("General")]
        [Description("The description of the Cut file")]
        [XmlAttribute]
        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                // AreStringsDifferent gates the store so an equal value raises no PropertyChanged;
                // the same pattern guards NCData and LabellerData.
                if (PropertyChangedNotifier.AreStringsDifferent(value, m_Description))
                {
                    m_Description = value;

                    NotifyPropertyChanged(nameof(Description));
                }
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public System.Collections.IList PolygonsA
        {
            get
            {
                // This is a non-generic view of the same list that Polygons returns; whichever
                // getter runs first creates it and hooks PolygonsChanged, so the handler is
                // attached only once.
                if (m_Polygons == null)
                {
                    m_Polygons = new BindingList<IPolygon<int>>();
                    m_Polygons.ListChanged += PolygonsChanged;
                }
                return m_Polygons;
            }
        }

        [XmlIgnore]
        public IList<IPolygon<int>> Polygons
        {
            get
            {
                // Creation is shared with PolygonsA, and ParseNC goes through this getter, so a
                // parse always has a list to clear.
                if (m_Polygons == null)
                {
                    m_Polygons = new BindingList<IPolygon<int>>();
                    m_Polygons.ListChanged += PolygonsChanged;
                }
                return m_Polygons;
            }
        }

        [Category("Geometry")]
        [XmlIgnore]
        public IBoundingBox<int> BoundingBox
        {
            get
            {
                // The box starts empty, takes the first polygon's box as is, then unions each
                // later one; with no polygons the empty box is returned. The foreach casts every
                // item to CutPolygon, so any other IPolygon in the list throws
                // InvalidCastException here.
                IBoundingBox<int> box = new BoundingBox<int>();
                foreach (CutPolygon p in this.Polygons)
                {
                    if (box.IsEmpty)
                        box = p.BoundingBox;
                    else
                        box = box.Union(p.BoundingBox);
                }
                return box;
            }
        }

        [XmlElement()]
        public string NCData
        {
            get
            {
                return m_NCData;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, m_NCData))
                {
                    // The new text is kept before parsing. If ParseNC throws, for example a
                    // FormatException from a malformed coordinate, the exception leaves the
                    // setter, m_NCData keeps the new text and no NCData change is raised.
                    m_NCData = value;

                    try
                    {
                        ParseNC();
                        NotifyPropertyChanged(nameof(NCData));
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
        }

        [XmlElement()]
        public CutReport Report
        {
            get
            {
                return m_Report;
            }
            set
            {
                if (m_Report != value)
                {
                    m_Report = value;

                    NotifyPropertyChanged(nameof(Report));
                }
            }
        }

        [XmlElement()]
        public string LabellerData
        {
            get
            {
                return m_LabellerData;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, m_LabellerData))
                {
                    m_LabellerData = value;

                    NotifyPropertyChanged(nameof(LabellerData));
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Any add, remove, clear or item change in the polygon list surfaces as a change of
        /// Polygons.
        /// </summary>
        private void PolygonsChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged(nameof(Polygons));
        }

        /// <summary>
        /// Reads one command from m_NCData starting at m_CurrentPosition. It stops at '*', at a
        /// character with code 0xff or at the end of the text, dropping carriage returns and line
        /// feeds, then steps past the terminator. For "H1*D1*X10Y20*", successive calls return
        /// "H1", "D1", "X10Y20" and then an empty string.
        /// </summary>
        protected string ReadCommand()
        {
            StringBuilder ret = new StringBuilder();

            while (m_NCData != null && m_CurrentPosition < m_NCData.Length &&
                   m_NCData[m_CurrentPosition] != '*' && m_NCData[m_CurrentPosition] != 0xff)
            {
                if (m_NCData[m_CurrentPosition] != '\r' &&
                   m_NCData[m_CurrentPosition] != '\n')
                    ret.Append(m_NCData[m_CurrentPosition]);

                m_CurrentPosition++;
            }
            m_CurrentPosition++;
            return ret.ToString();

        }

        /// <summary>
        /// Rebuilds Polygons from m_NCData. The first command must be H1, then commands are read
        /// until M0 or an empty command. D1 selects the pen, M14 or B the knife, and D2, M15 or A a
        /// dry haul. N or Q commands name the next polygon, and an X..Y.. command moves to an
        /// absolute position. For "H1*N1*D1*X0Y0*X100Y0*M0*", one polygon named N1 is made with one
        /// pen segment holding (0,0), (0,0) and (100,0).
        /// </summary>
        protected void ParseNC()
        {
            try
            {
                Polygons.Clear();
                m_CurrentPosition = 0;
                string line = ReadCommand();
                // This exception is caught by the method's own catch, so text without the H1
                // header leaves Polygons empty and reports no error.
                if (line != "H1")
                    throw new InvalidOperationException("Not a cut file");

                // setPenDown asks the next move to open a new segment at the current position;
                // addNewPolygon asks it to open a new polygon first.
                bool setPenDown = false;
                bool firstPolygon = true;
                bool addNewPolygon = true;
                int currentX = 0;
                int currentY = 0;
                int x;
                int y;
                string polyName = null;

                CutPolygon po = null;
                CutSegment segment = null;
                line = ReadCommand();
                ToolType tool = ToolType.Pen;

                while (line.Length > 0)
                {
                    if (line == "M0")
                        break;
                    else if (line == "D1")
                    {
                        tool = ToolType.Pen;
                        setPenDown = true;
                    }
                    else if (line == "M14" || line == "B")
                    {
                        tool = ToolType.Knife;
                        setPenDown = true;
                    }
                    else if (line == "D2" || line == "M15" || line == "A")
                    {
                        tool = ToolType.DryHaul;
                        setPenDown = false;
                        if (firstPolygon)
                            setPenDown = true;
                    }
                    else if (line.Length > 0 && line[0] == 'N' || line[0] == 'Q')
                    {
                        addNewPolygon = true;
                        polyName = line;
                    }
                    else if (line.Length > 0 && line[0] == 'X')
                    {
                        // A polygon is created only when a coordinate arrives. It takes the name
                        // of the last N or Q command, or null if none came, and a new polygon
                        // always starts a new segment.
                        if (addNewPolygon)
                        {
                            po = new CutPolygon();
                            po.Name = polyName;
                            Polygons.Add(po);
                            addNewPolygon = false;
                            setPenDown = true;
                        }
                        if (setPenDown)
                        {
                            segment = new CutSegment();
                            segment.ToolType = tool;
                            segment.LineType = LineType.PlotSolid;
                            segment.Points.Add(new Talnonex.AccuMark.Generics.Point<int>(currentX, currentY));
                            po.Segments.Add(segment);

                            setPenDown = false;
                        }
                        x = 0;
                        y = 0;
                        StringBuilder xv = new StringBuilder();
                        StringBuilder yv = new StringBuilder();
                        // Splits X<number>Y<number>: the characters between X and Y are x and
                        // everything after Y is y, so "X-25Y300" gives x = -25 and y = 300. A
                        // missing Y leaves yv empty and int.Parse throws FormatException, which
                        // this method does not catch.
                        int xpos = 0;
                        for (; xpos < line.Length; xpos++)
                        {
                            if (line[xpos] == 'X')
                                break;
                        }
                        xpos++;
                        for (; xpos < line.Length; xpos++)
                        {
                            if (line[xpos] == 'Y')
                                break;
                            xv.Append(line[xpos]);
                        }
                        xpos++;
                        for (; xpos < line.Length; xpos++)
                        {
                            yv.Append(line[xpos]);
                        }
                        x = int.Parse(xv.ToString(), NumberFormatInfo.CurrentInfo);
                        y = int.Parse(yv.ToString(), NumberFormatInfo.CurrentInfo);

                        if ((tool == ToolType.Knife || tool == ToolType.Pen) || firstPolygon)
                        {
                            segment.Points.Add(new Talnonex.AccuMark.Generics.Point<int>(x, y));
                        }
                        // The position is tracked for every move, so the next segment starts where
                        // the tool stopped.
                        currentX = x;
                        currentY = y;

                    }
                    line = ReadCommand();
                }
            }
            catch (InvalidOperationException) { }
        }

        #endregion

        #region Fields

        private string m_Description;
        private string m_NCData = null;
        private string m_LabellerData = null;
        private CutReport m_Report = null;
        private BindingList<IPolygon<int>> m_Polygons = null;
        /// <summary>
        /// This read cursor is shared by ReadCommand and ParseNC; ParseNC resets it to zero before
        /// each parse.
        /// </summary>
        private int m_CurrentPosition = 0;

        #endregion
    }
}
