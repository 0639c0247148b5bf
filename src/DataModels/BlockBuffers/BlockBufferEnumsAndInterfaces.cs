/*
 * One enum that separates buffer rules (0) from block rules (1).
 */
namespace Talnonex.AccuMark.DataModels.BlockBuffers {
  public enum BlockBufferRuleType {
    Buffer,
    Block
  }
}
