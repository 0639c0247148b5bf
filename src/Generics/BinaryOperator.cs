/*
 * Generic delegate for a two-operand function with independently typed operands and result.
 */
namespace Talnonex.AccuMark.Generics
{
    public delegate TResult BinaryOperator<TLeft, TRight, TResult>(TLeft left, TRight right);
}
