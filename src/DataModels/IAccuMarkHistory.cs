/*
 * Class of private auto-properties: entry number, optional user id, user name, date and comment.
 */
namespace Talnonex.AccuMark.DataModels
{
  public class IAccuMarkHistory
  {
    private int Number { get; set; }
    private int? UserId { get; set; }
    private string UserName { get; set; }
    private System.DateTime Date { get; set; }
    private string Comment { get; set; }
  }
}
