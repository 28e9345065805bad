/*
 * Token classes for a calculator of conditions over channel values. Each class stores its operator
 * text in Oper, and every test or calculation matches that text exactly. Arithmetic tokens turn
 * floats into a float. Logic tokens compare two floats into a bool, and AndOrOperator combines two
 * bools. Text that no case matches gives 0 for arithmetic and false for comparisons, with no
 * exception.
 */
using System;

namespace ConditionalChanCalc
{
    /// <summary>
    /// Base class for all the operators (Priority: low to high)
    /// 1. Unary Operators
    /// 2. Multiplicative operators /, *, ^
    /// 3. Additive operators +, -
    /// 4. Logic Binary operators >, <, >=, <=, =, !=
    /// 5. Bitwise logic operators & (AND), | (OR)
    /// </summary>
    public abstract class Operator
    {
        /// <summary>
        /// Set only by the subclass constructors. The matches are ordinal and case-sensitive, so
        /// "SIN" or " +" match no case.
        /// </summary>
        public string Oper;
        public override string ToString()
        {
            return Oper;            
        }
    }

    /// <summary>
    /// 1. Unary Operators [sin, cos, tan, log, sqrt]
    /// </summary>
    public class UniaryOperator : Operator
    {
        public UniaryOperator(string op)
        {
            Oper = op;
        }
        /// <summary>
        /// Trig functions read the operand in degrees and convert it by operand/180·π. Log is base
        /// 10. An unknown name returns 0. Following Math rules, Log10(0) gives -Infinity, and a
        /// negative operand to log or sqrt gives NaN.
        /// </summary>
        public float Calculate(float operand)
        {
            float result = 0;
            switch (Oper)
            {
                case "sin":
                    // Example: operand 90 becomes 90/180·π = π/2, and Math.Sin returns 1.
                    result = (float)Math.Sin(operand / 180f * Math.PI);
                    break;
                case "cos":
                    result = (float)Math.Cos(operand / 180f * Math.PI);
                    break;
                case "tan":
                    result = (float)Math.Tan(operand / 180f * Math.PI);
                    break;
                case "log":
                    result = (float)Math.Log10(operand);
                    break;
                case "sqrt":
                    result = (float)Math.Sqrt(operand);
                    break;
            }
            return result;
        }
    }

    /// <summary>
    /// 2. Multiplicative operators / , * and ^
    /// 3. Additive operators + and - 
    /// </summary>
    public class BinaryOperator : Operator
    {
        public BinaryOperator(string op)
        {
            Oper = op;
        }
        /// <summary>
        /// Only "+" and "-" count as low priority; "*", "/" and "^" all return false.
        /// </summary>
        public bool IsLowPriority()
        {
            return (Oper == "+" || Oper == "-");
        }
        /// <summary>
        /// The division is float division, so dividing by zero gives Infinity or NaN instead of
        /// throwing. "^" goes through Math.Pow in double and is cast back, for example 2^10 gives
        /// 1024. Any other text gives 0.
        /// </summary>
        public float Calculate(float first, float second)
        {

            float result = 0;

            switch (Oper)
            {
                case "+":
                    result = first + second;
                    break;
                case "-":
                    result = first - second;
                    break;
                case "*":
                    result = first * second;
                    break;
                case "/":
                    result = first / second;
                    break;
                case "^":
                    result = (float)Math.Pow(first, second);
                    break;
            }
            return result;
        }
    }

    /// <summary>
    /// Only "(" and ")" are recognised; any other text makes both checks false.
    /// </summary>
    public class BracketOperator : Operator
    {
        public BracketOperator(string op)
        {
            Oper = op;
        }
        public bool IsOpenBracket()
        {
            return (Oper == "(");
        }
        public bool IsCloseBracket()
        {
            return (Oper == ")");
        }
    }

    public class ChannelOperator : Operator
    {
        /// <summary>
        /// The constructor leaves this unset, so it reads 0 until something assigns it.
        /// </summary>
        public float channelVal;

        public ChannelOperator(string op)
        {
            Oper = op;
        }
    }

    /// <summary>
    /// Logic Binary operators >, <, >=, <=, =, !=
    /// </summary>
    public class LogicOperator : Operator
    {
        public LogicOperator(string oper)
        {
            Oper = oper;
        }
        public bool IsGreaterThan()
        {
            return (Oper == ">");
        }

        public bool IsLessThan()
        {
            return (Oper == "<");
        }
        public bool IsGreeaterEqual()
        {
            return (Oper == ">=");
        }
        public bool IsLessEqual()
        {
            return (Oper == "<=");
        }
        public bool IsEqual()
        {
            return (Oper == "=");
        }
        public bool IsNotEqual()
        {
            return (Oper == "!=");
        }
        /// <summary>
        /// Dispatches on the oper argument, not on this instance's Oper field. "=" is exact float
        /// equality with no tolerance. Because "!=" is built as the negation of ==, a NaN operand
        /// makes "!=" true and every other case false.
        /// </summary>
        public bool Compare(float first, float second, string oper)
        {
            switch (oper)
            {
                case ">":
                    return (first > second);
                case "<":
                    return (first < second);
                case ">=":
                    return (first >= second);
                case "<=":
                    return (first <= second);
                case "=":
                    return (first == second);
                case "!=":
                    return !(first == second);
                default:
                    return false;
            }
        }

    }

    public class AndOrOperator : Operator
    {
        /// <summary>
        /// Returns the same text as the base ToString.
        /// </summary>
        public override string ToString()
        {
            return Oper;
        }

        public AndOrOperator(string oper)
        {
            Oper = oper;
        }
        public bool IsAnd()
        {
            return (Oper == "&");
        }

        public bool IsOr()
        {
            return (Oper == "|");
        }
        /// <summary>
        /// Dispatches on the oper argument. "&amp;" gives second only when first is true, and "|"
        /// gives true when first is true, otherwise second. Both bools are already computed when
        /// passed in, so nothing is skipped. Unknown text gives false.
        /// </summary>
        public bool Compare(bool first, bool second, string oper)
        {
            switch (oper)
            {
                case "&":
                    return (first == true ? second : false);
                case "|":
                    return (first == true ? true : second);
                default:
                    return false;
            }
        }

    }

}
