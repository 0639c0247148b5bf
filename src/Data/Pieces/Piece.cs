using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using Talnonex.AccuMark.Generics;
using Talnonex.AccuMark.Data.Pieces;
using Talnonex.AccuMark.Data.Gradings;

namespace Talnonex.AccuMark.Data.Pieces
{
#pragma warning disable CA1724
  /// <summary>
  /// A piece outline exposed both in double units and as integers scaled by 10000 for preview and
  /// polygon consumers.
  /// </summary>
  [XmlRoot]
  public class Piece : AccuMarkData, IPreviewable<double>, IPolygon<double>, IPreviewable<Int32>, IPolygon<Int32>
#pragma warning restore CA1724
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="Piece"/> class.
    /// </summary>
    public Piece ()
    {
      // Parameterless constructor for auto-generated code.
      m_Polygons.Add (this);
    }


    private string m_Description = string.Empty;

    /// <summary>
    /// Gets or sets the description.
    /// </summary>
    /// <value>
    /// The description.
    /// </value>
    [XmlAttribute]
    public string Description
    {
      get
      {
        return m_Description;
      }
      set
      {
        // Null is stored as given here; it is not replaced by an empty string.
        if (AreStringsDifferent (value, m_Description))
        {
          m_Description = value;
          NotifyPropertyChanged ("Description");
        }
      }
    }

    private string m_Category = string.Empty;

    /// <summary>
    /// Gets or sets the category.
    /// </summary>
    /// <value>
    /// The category.
    /// </value>
    [XmlAttribute]
    public string Category
    {
      get
      {
        return m_Category;
      }
      set
      {
        if (AreStringsDifferent (value, m_Category))
        {
          m_Category = value;
          NotifyPropertyChanged ("Category");
        }
      }
    }

    private PieceType m_PieceType;

    /// <summary>
    /// Gets or sets the type of the piece.
    /// </summary>
    /// <value>
    /// The type of the piece.
    /// </value>
    [XmlAttribute]
    public PieceType PieceType
    {
      get
      {
        return m_PieceType;
      }
      set
      {
        if (value != m_PieceType)
        {
          m_PieceType = value;
          NotifyPropertyChanged ("PieceType");
        }
      }
    }

    /// <summary>
    /// This class only stores the value; nothing here increments it when points are added.
    /// </summary>
    private short m_NextPointId;

    /// <summary>
    /// Gets or sets the next point id.
    /// </summary>
    /// <value>
    /// The next point id.
    /// </value>
    [XmlAttribute]
    public short NextPointId
    {
      get
      {
        return m_NextPointId;
      }
      set
      {
        if (value != m_NextPointId)
        {
          m_NextPointId = value;
          NotifyPropertyChanged ("NextPointId");
        }
      }
    }

    /// <summary>
    /// Stored as given; adding internals does not advance it here.
    /// </summary>
    private short m_NextInternalId;

    /// <summary>
    /// Gets or sets the next internal id.
    /// </summary>
    /// <value>
    /// The next internal id.
    /// </value>
    [XmlAttribute]
    public short NextInternalId
    {
      get
      {
        return m_NextInternalId;
      }
      set
      {
        if (value != m_NextInternalId)
        {
          m_NextInternalId = value;
          NotifyPropertyChanged ("NextInternalId");
        }
      }
    }

    private RuleTableCollection m_RuleTables;

    /// <summary>
    /// Gets the rule tables.
    /// </summary>
    /// <value>
    /// The rule tables.
    /// </value>
    [XmlElement ("RuleTable")]
    public RuleTableCollection RuleTables
    {
      get
      {
        if (null == m_RuleTables)
        {
          m_RuleTables = new RuleTableCollection();
          // Edits inside the rule table list surface as a "RuleTables" property change.
          m_RuleTables.ListChanged += new ListChangedEventHandler (RuleTablesListChanged);
        }
        return m_RuleTables;
      }
    }

    /// <summary>
    /// Gets the sizes.
    /// </summary>
    /// <value>
    /// The sizes.
    /// </value>
    [XmlIgnore]
    public PieceSizeCollection Sizes
    {
      get
      {
        // With no rule tables a new empty collection is returned on each call, so items added to
        // it are lost; otherwise the first table's live collection is returned.
        if (!RuleTables.Any())
        {
          return new PieceSizeCollection();
        }
        return RuleTables.First().Sizes;
      }
    }

    /// <summary>
    /// Gets the combined sizes.
    /// </summary>
    /// <param name="separator">The separator.</param>
    /// <returns></returns>
    public PieceSizeCollection GetCombinedSizes (char separator = '#')
    {
      // Combines sizes across all rule tables using DbVersion, joining parts with the separator
      // ('#' unless given).
      return SizeLineInfo.GetCombinedSizes (RuleTables, DbVersion, separator);
    }

    private PiecePointCollection m_Points;

    /// <summary>
    /// Gets the points.
    /// </summary>
    /// <value>
    /// The points.
    /// </value>
    [XmlElement ("PiecePoint")]
    public PiecePointCollection Points
    {
      get
      {
        if (null == m_Points)
        {
          m_Points = new PiecePointCollection ();
          m_Points.ListChanged += new ListChangedEventHandler (PointsListChanged);
        }
        return m_Points;
      }
    }

    private PieceInternalCollection m_Internals;

    /// <summary>
    /// Gets the internals.
    /// </summary>
    /// <value>
    /// The internals.
    /// </value>
    [XmlElement ("PieceInternal")]
    public PieceInternalCollection Internals
    {
      get
      {
        if (null == m_Internals)
        {
          m_Internals = new PieceInternalCollection ();
          m_Internals.ListChanged += new ListChangedEventHandler (InternalsListChanged);
        }
        return m_Internals;
      }
    }

    /// <summary>
    /// Gets the bounding box.
    /// </summary>
    /// <value>
    /// The bounding box.
    /// </value>
    [XmlIgnore]
    public IBoundingBox<double> BoundingBox
    {
      get
      {
        // Start from the extremes so the first point sets all four bounds. With no points the box
        // keeps Left = double.MaxValue, and Width and Height come out as negative infinity.
        double minX = double.MaxValue;
        double maxX = double.MinValue;
        double minY = double.MaxValue;
        double maxY = double.MinValue;

        foreach (PiecePoint point in Points)
        {
          minX = Math.Min (point.X, minX);
          maxX = Math.Max (point.X, maxX);
          minY = Math.Min (point.Y, minY);
          maxY = Math.Max (point.Y, maxY);
        }

        // Example: points (0,0), (2,3) and (1,5) give Left 0, Top 0, Width 2, Height 5. Recomputed
        // on every access; nothing is cached.
        double width = maxX - minX;
        double height = maxY - minY;

        return new BoundingBox<double> (minX, minY, width, height);
      }
    }


    /// <summary>
    /// Gets the piece segments.
    /// </summary>
    /// <value>
    /// The piece segments.
    /// </value>
    [XmlIgnore]
    public IList<ISegment<double>> Segments
    {
      get
      {
        // Builds a new single pen, solid-line segment on each call; it holds the same point
        // objects, but adding to it does not change Points.
        PieceSegment pieceSegment = new PieceSegment ();
        pieceSegment.ToolType = ToolType.Pen;
        pieceSegment.LineType = LineType.PlotSolid;
        foreach (PiecePoint point in Points)
        {
          pieceSegment.Points.Add (point);
        }

        return new List<ISegment<double>> { pieceSegment };
      }
    }

    /// <summary>
    /// The constructor adds the piece itself, so this list starts with exactly this piece. Polygons
    /// and PolygonsA return this same live list, not a copy.
    /// </summary>
    List<IPolygon<double>> m_Polygons = new List<IPolygon<double>> ();
    /// <summary>
    /// Gets the polygons.
    /// </summary>
    /// <value>
    /// The polygons.
    /// </value>
    [XmlIgnore]
    public IList<IPolygon<double>> Polygons
    {
      get
      {
        return m_Polygons;
      }
    }

    /// <summary>
    /// Gets the PolygonsA.
    /// </summary>
    /// <value>
    /// The PolygonsA.
    /// </value>
    [XmlIgnore]
    public System.Collections.IList PolygonsA
    {
      get
      {
        return m_Polygons;
      }
    }

    #region Explicitly implemented interfaces

    /// <summary>
    /// Gets the bounding box.
    /// </summary>
    /// <value>
    /// The bounding box.
    /// </value>
    [XmlIgnore]
    IBoundingBox<int> IPolygon<int>.BoundingBox
    {
      get
      {
        IBoundingBox<double> bounds = BoundingBox;
        // Scaled by 10000 and truncated toward zero, e.g. 1.23456 becomes 12345. Values beyond
        // about 214748 units do not fit an int.
        return new BoundingBox<int> ((int)(bounds.Left * 10000.0), (int)(bounds.Top * 10000.0), (int)(bounds.Width * 10000.0), (int)(bounds.Height * 10000.0));
      }
    }

    /// <summary>
    /// Gets the segments.
    /// </summary>
    /// <value>
    /// The segments.
    /// </value>
    [XmlIgnore]
    IList<ISegment<Int32>> IPolygon<Int32>.Segments
    {
      get
      {
        // Same outline as Segments, with each coordinate scaled by 10000 and truncated into a
        // CutSegment.
        Cuts.CutSegment pieceSegment = new Cuts.CutSegment ();
        pieceSegment.ToolType = ToolType.Pen;
        pieceSegment.LineType = LineType.PlotSolid;
        foreach (PiecePoint point in Points)
        {
          Generics.Point<int> generic = new Generics.Point<int> ();
          generic.X = (int)(point.X * 10000.0);
          generic.Y = (int)(point.Y * 10000.0);
          pieceSegment.Points.Add (generic);
        }

        return new List<ISegment<int>> { pieceSegment };
      }
    }

    /// <summary>
    /// Gets the polygons.
    /// </summary>
    /// <value>
    /// The polygons.
    /// </value>
    [XmlIgnore]
    IList<IPolygon<Int32>> IPreviewable<Int32>.Polygons
    {
      get
      {
        List<IPolygon<Int32>> polygons = new List<IPolygon<int>> ();
        // Converts every polygon in the list, including any added by callers, through its double
        // Segments; only the points carry over to the new segments.
        foreach (IPolygon<double> polygon in m_Polygons)
        {
          Cuts.CutPolygon newPolygon = new Cuts.CutPolygon ();
          foreach (ISegment<double> segment in polygon.Segments)
          {
            Cuts.CutSegment newSegment = new Cuts.CutSegment ();
            foreach (IPoint<double> point in segment.Points)
            {
              Generics.Point<int> generic = new Generics.Point<int> ();
              // Same 10000 scale and truncation as the bounding box, so scaled points and box stay
              // consistent.
              generic.X = (int)(point.X * 10000.0);
              generic.Y = (int)(point.Y * 10000.0);
              newSegment.Points.Add (generic);
            }

            newPolygon.Segments.Add (newSegment);
          }

          polygons.Add (newPolygon);
        }
        return polygons;
      }
    }

    /// <summary>
    /// Gets the bounding box.
    /// </summary>
    /// <value>
    /// The bounding box.
    /// </value>
    [XmlIgnore]
    IBoundingBox<int> IPreviewable<int>.BoundingBox
    {
      get
      {
        IBoundingBox<double> bounds = BoundingBox;
        // Same conversion as the IPolygon<int> bounding box; keep the two scale factors equal.
        return new BoundingBox<int> ((int)(bounds.Left * 10000.0), (int)(bounds.Top * 10000.0), (int)(bounds.Width * 10000.0), (int)(bounds.Height * 10000.0));
      }
    }

    #endregion

    /// <summary>
    /// Handles the ListChanged event of the RuleTables control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.ComponentModel.ListChangedEventArgs"/> instance containing the event data.</param>
    void RuleTablesListChanged (object sender, ListChangedEventArgs e)
    {
      NotifyPropertyChanged ("RuleTables");
    }

    /// <summary>
    /// Handles the ListChanged event of the Points control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.ComponentModel.ListChangedEventArgs"/> instance containing the event data.</param>
    void PointsListChanged (object sender, ListChangedEventArgs e)
    {
      NotifyPropertyChanged ("Points");
    }

    /// <summary>
    /// Handles the ListChanged event of the Internals control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.ComponentModel.ListChangedEventArgs"/> instance containing the event data.</param>
    void InternalsListChanged (object sender, ListChangedEventArgs e)
    {
      NotifyPropertyChanged ("Internals");
    }
  }
}
