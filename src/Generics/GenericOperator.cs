/*
 * Builds and caches delegates for addition, subtraction, less-than and equality between generic
 * operand types by emitting small dynamic methods at run time. Each operator property creates its
 * method on first read and stores the delegate in a static field. If the left type is primitive,
 * the method uses a raw IL opcode; otherwise it calls the operator method declared on the left
 * type. Because static fields belong to each closed generic type, every combination of type
 * arguments gets its own cache, and later reads return the same delegate.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace Talnonex.AccuMark.Generics
{
	/// <summary>
	/// Apart from appearing in the method names, TOwner only serves as the type the dynamic methods
	/// are associated with; it takes no part in the arithmetic.
	/// </summary>
	internal static class GenericOperatorFactory<TLeft, TRight, TResult, TOwner>
	{
		private static BinaryOperator<TLeft, TRight, TResult> add;
		private static BinaryOperator<TLeft, TRight, TResult> subtract;
		private static BinaryOperator<TLeft, TRight, bool> lessThan;
		private static BinaryOperator<TLeft, TRight, bool> equalTo;

		public static BinaryOperator<TLeft, TRight, TResult> Add
		{
			get
			{
				if (add == null)
				{
					// Writes a trace line to the console each time a delegate is first built for a
					// type combination.
					Console.WriteLine("Creating Add delegate for:\nTLeft = {0}\nTRight = {1}\nTResult = {2}\nTOwner = {3}",
										typeof(TLeft), typeof(TRight), typeof(TResult), typeof(TOwner));
					
					DynamicMethod m = new DynamicMethod("op_Addition:" + typeof(TLeft).ToString() + ":" +
														typeof(TRight).ToString() + ":" + typeof(TResult).ToString() + ":" +
														typeof(TOwner).ToString(),
														typeof(TResult), new Type[] { typeof(TLeft), typeof(TRight) }, typeof(TOwner));

					ILGenerator gen = m.GetILGenerator();
					// Both arguments are pushed in order so the operator sees left then right,
					// which matters for Sub and Clt.
					gen.Emit(OpCodes.Ldarg_0);
					gen.Emit(OpCodes.Ldarg_1);
					if (typeof(TLeft).IsPrimitive)
					{
						// IL add does not check overflow, so integer sums wrap: int.MaxValue plus
						// 1 gives int.MinValue.
						gen.Emit(OpCodes.Add);
					}
					else
					{
						// Only the left type is searched for a static op_Addition taking exactly
						// (TLeft, TRight); an operator declared on TRight is not found here.
						MethodInfo mi = typeof(TLeft).GetMethod("op_Addition", new Type[] { typeof(TLeft), typeof(TRight) });
						gen.EmitCall(OpCodes.Call, mi, null);
					}
					gen.Emit(OpCodes.Ret);
					Console.WriteLine("Method name = " + m.Name);
					add = (BinaryOperator<TLeft, TRight, TResult>)m.CreateDelegate(typeof(BinaryOperator<TLeft, TRight, TResult>));
				}
				return add;
			}
		}

		public static BinaryOperator<TLeft, TRight, TResult> Subtract
		{
			get
			{
				if (subtract == null)
				{
					Console.WriteLine("Creating Subtract delegate for:\nTLeft = {0}\nTRight = {1}\nTResult = {2}\nTOwner = {3}",
															typeof(TLeft), typeof(TRight), typeof(TResult), typeof(TOwner));
					
					DynamicMethod m = new DynamicMethod("op_Subtraction:" + typeof(TLeft).ToString() + ":" +
														typeof(TRight).ToString() + ":" + typeof(TResult).ToString() + ":" +
														typeof(TOwner).ToString(),
														typeof(TResult), new Type[] { typeof(TLeft), typeof(TRight) }, typeof(TOwner));

					ILGenerator gen = m.GetILGenerator();
					gen.Emit(OpCodes.Ldarg_0);
					gen.Emit(OpCodes.Ldarg_1);
					if (typeof(TLeft).IsPrimitive)
					{
						gen.Emit(OpCodes.Sub);
					}
					else
					{
						MethodInfo mi = typeof(TLeft).GetMethod("op_Subtraction", new Type[] { typeof(TLeft), typeof(TRight) });
						gen.EmitCall(OpCodes.Call, mi, null);
					}
					gen.Emit(OpCodes.Ret);
					Console.WriteLine("Method name = " + m.Name);
					subtract = (BinaryOperator<TLeft, TRight, TResult>)m.CreateDelegate(typeof(BinaryOperator<TLeft, TRight, TResult>));
				}
				return subtract;
			}
		}

		public static BinaryOperator<TLeft, TRight, bool> LessThan
		{
			get
			{
				if (lessThan == null)
				{
					DynamicMethod m = new DynamicMethod("op_LessThan:" + typeof(TLeft).ToString() + ":" +
														typeof(TRight).ToString() + ":" + typeof(bool).ToString() +
														typeof(TOwner).ToString(), typeof(bool),
														new Type[] { typeof(TLeft), typeof(TRight) },
														typeof(TOwner));

					ILGenerator gen = m.GetILGenerator();
					gen.Emit(OpCodes.Ldarg_0);
					gen.Emit(OpCodes.Ldarg_1);
					if (typeof(TLeft).IsPrimitive)
					{
						// Clt leaves 1 or 0 on the stack, which is returned as the bool result;
						// for floating values, a NaN operand gives false.
						gen.Emit(OpCodes.Clt);
					}
					else
					{
						MethodInfo mi = typeof(TLeft).GetMethod("op_LessThan", new Type[] { typeof(TLeft), typeof(TRight) });
						gen.EmitCall(OpCodes.Call, mi, null);
					}
					gen.Emit(OpCodes.Ret);
					lessThan = (BinaryOperator<TLeft, TRight, bool>)m.CreateDelegate(typeof(BinaryOperator<TLeft, TRight, bool>));
				}
				return lessThan;
			}
		}

		public static BinaryOperator<TLeft, TRight, bool> EqualTo
		{
			get
			{
				if (equalTo == null)
				{
					DynamicMethod m = new DynamicMethod("op_Equality:" + typeof(TLeft).ToString() + ":" +
														typeof(TRight).ToString() + ":" + typeof(bool).ToString() +
														typeof(TOwner).ToString(), typeof(bool),
														new Type[] { typeof(TLeft), typeof(TRight) },
														typeof(TOwner));

					ILGenerator gen = m.GetILGenerator();
					gen.Emit(OpCodes.Ldarg_0);
					gen.Emit(OpCodes.Ldarg_1);
					if (typeof(TLeft).IsPrimitive)
					{
						// Ceq compares the raw values, so for floating types NaN never equals
						// itself.
						gen.Emit(OpCodes.Ceq);
					}
					else
					{
						MethodInfo mi = typeof(TLeft).GetMethod("op_Equality", new Type[] { typeof(TLeft), typeof(TRight) });
						gen.EmitCall(OpCodes.Call, mi, null);
					}
					gen.Emit(OpCodes.Ret);
					equalTo = (BinaryOperator<TLeft, TRight, bool>)m.CreateDelegate(typeof(BinaryOperator<TLeft, TRight, bool>));
				}
				return equalTo;
			}
		}
	}
}
