/*
 * Plain record of who created, last modified and previously modified something, and when; unset
 * times stay DateTime.MinValue.
 */
using System;

namespace Talnonex.AccuMark.DataModels
{
  public class AccuMarkHistory
  {
    public DateTime CreationTime { get; set; }
    public string UserCreated { get; set; }
    public DateTime LastModifiedTime { get; set; }
    public string UserLastModified { get; set; }
    public DateTime PreviousModifiedTime { get; set; }
    public string UserPreviousModified { get; set; }
  }
}
