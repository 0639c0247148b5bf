/*
 * Models a piece as a bundle of parts: info, extra annotations, grade source, transform and
 * geometry. The constructor creates each part, so none is null on a new piece, though every setter
 * accepts null. Info normalizes its category, so a null or blank value reads back as
 * "Unspecified". GetSize pairs the piece with a nest index in a new size object. The delete flag
 * is derived only from whether a digitized piece name is set.
 */
using System;
using System.Collections.Generic;
using Talnonex.AccuMark.DataModels.Pieces.Annotations;
using Talnonex.AccuMark.DataModels.Pieces.Contours;
using Talnonex.AccuMark.DataModels.Pieces.Lines;

namespace Talnonex.AccuMark.DataModels.Pieces
{
  public class APiece
  {
    private Geometry geometry;

    public APiece()
    {
      this.Info = new Info();
      this.Extra = new Extra();
      this.Grade = new Grade();
      this.Transform = new Transform();
      this.Geometry = new Geometry();
    }

    public Info Info { get; set; }
    public Extra Extra { get; set; }
    public Grade Grade { get; set; }
    public Transform Transform { get; set; }
    public Geometry Geometry
    {
      get
      {
        return this.geometry;
      }
      set
      {
        this.geometry = value;
      }
    }

    /// <summary>
    /// Builds a new size object on every call and caches nothing, so two calls with the same index
    /// return separate objects.
    /// </summary>
    public Nest.AccuMarkNestSize GetSize(int nestIndex)
    {
      return new Nest.AccuMarkNestSize(this, nestIndex);
    }

    /// <summary>
    /// True only when DigitizedPieceName has a non-whitespace character, so null, "" and "  " all
    /// give false.
    /// </summary>
    public bool DeleteDigitizedPieceFromModelData
    { get { return !string.IsNullOrWhiteSpace(DigitizedPieceName); } }
    public string DigitizedPieceName { get; set; }
  }

  public class Extra
  {
    public Extra()
    {
      this.UserAnnotations = new List<UserAnnotation>();
    }

    public List<UserAnnotation> UserAnnotations { get; set; }
    public bool RelocateG1 { get; set; }
  }

  public class Geometry
  {
    private List<Perimeter> perimeterLines;
    private List<Internal> internals;

    public Geometry()
    {
      this.PerimeterLines = new List<Perimeter>();
      this.Internals = new List<Internal>();
      // All three geometry lists start empty, not null.
      this.Cutouts = new List<Contour>();
    }

    public List<Perimeter> PerimeterLines
    {
      get
      {
        return this.perimeterLines;
      }
      set
      {
        this.perimeterLines = value;
      }
    }
    public List<Internal> Internals
    {
      get
      {
        return this.internals;
      }
      set
      {
        this.internals = value;
      }
    }
    public List<Contour> Cutouts { get; set; }
  }

  /// <summary>
  /// Has no constructor, so RuleSourceName and GradeTable start null.
  /// </summary>
  public class Grade
  {
    public string RuleSourceName { get; set; }
    public GradeTables.GradeTable GradeTable { get; set; }
  }

  public class Info
  {
    private string category;
    private readonly string UnspecifiedCategory = "Unspecified";

    public Info()
    {
      this.SeamFlags = new SeamFlags();
      this.PieceFlags = new PieceFlags();
      this.Smooth = new SmoothInfo();
      this.Category = UnspecifiedCategory;
    }

    public string Id { get; set; }
    public string Category
    {
      get { return this.category; }
      set
      {
        // The value is stored first and then overridden when blank. Assigning "  " therefore
        // stores and returns "Unspecified".
        this.category = value;
        if (string.IsNullOrWhiteSpace(value)) this.category = UnspecifiedCategory;
      }
    }
    public string Description { get; set; }
    public PieceType Type { get; set; }
    public SeamFlags SeamFlags { get; set; }
    public PieceFlags PieceFlags { get; set; }
    public SmoothInfo Smooth { get; set; }
  }
}
