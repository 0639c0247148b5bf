/*
 * Base data with an empty description, an empty comment list and DbVersion 5, all set in the
 * constructor, which derived types inherit.
 */
using System.Collections.Generic;

namespace Talnonex.AccuMark.DataModels
{
  public class TalnonexData : ITalnonexData
  {
    private List<string> comments;

    public TalnonexData()
    {
      Description = string.Empty;
      this.Comments = new List<string>();
      DbVersion = 5;
    }

    public string Description { get; set; }
    public int DbVersion { get; set; }
    public List<string> Comments
    {
      get { return this.comments; }
      set { this.comments = value; }
    }
  }
}
