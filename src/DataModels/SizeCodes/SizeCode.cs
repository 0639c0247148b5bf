/*
 * Models size code tables. Each actual size holds ordered sizes, and each ordered size holds named
 * alteration amounts, a comment and a column width. Ids start at -1 and names at a single space,
 * not empty or null, so code that looks for unset values must check for those. Every list starts
 * empty.
 */
using System.Collections.Generic;

namespace Talnonex.AccuMark.DataModels.SizeCodes
{
  public class SizeCode : TalnonexData
  {
    public SizeCode()
      : this(Notation.Unspecified)
    {

    }

    public SizeCode(Notation notation)
    {
      // Both constructors end here, so ActualSizes is never null on a new size code.
      this.ActualSizes = new List<SizeCodeActualSize>();
    }

    public bool BaseMeasurements { get; set; }
    public string AlterationName { get; set; }
    public List<SizeCodeActualSize> ActualSizes { get; set; }
  }

  public class SizeCodeActualSize : ITalnonexDataOrderedElement
  {
    public SizeCodeActualSize()
    {
      Id = -1;
      OrderedSizes = new List<SizeCodeOrderedSize>();
    }

    public int Id { get; set; }
    public string Name { get; set; }
    public List<SizeCodeOrderedSize> OrderedSizes { get; set; }
  }

  public class SizeCodeAlteration : ITalnonexDataOrderedElement
  {
    public SizeCodeAlteration()
    {
      Id = -1;
      Name = " ";
    }

    public int Id { get; set; }
    public string Name { get; set; }
    public double Amount { get; set; }
  }

  public class SizeCodeOrderedSize : ITalnonexDataOrderedElement
  {
    public SizeCodeOrderedSize()
    {
      Id = -1;
      Name = " ";
      // Alterations starts empty, so amounts can be added without a null check.
      this.Alterations = new List<SizeCodeAlteration>();
    }

    public int Id { get; set; }
    public string Name { get; set; }
    public List<SizeCodeAlteration> Alterations { get; set; }
    public string Comment { get; set; }
    public double ColumnWidth { get; set; }
  }
}
