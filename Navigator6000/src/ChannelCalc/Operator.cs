/*
 * Models expression tokens as subclasses of an abstract base that stores the token string. Unary
 * operators compute sin, cos, tan, log or sqrt. Binary operators compute + - * / ^ and report
 * whether they are low priority. Bracket operators report whether they open or close. Channel
 * operators only hold their string. Calculations select their case by exact, case-sensitive string
 * match, and an unrecognized string yields 0.
 */
using System;

namespace ChannelCalc
{
    public abstract class Operator
    {
        #region Instance Variables
        public string Oper;
        #endregion
    }

    public class UniaryOperator : Operator
    {
        #region Constructor
        public UniaryOperator(string op)
        {
            Oper = op;
        }
        #endregion

        #region Calculations
        public float Calculate(float operand)
        {
            // Stays 0 for any unmatched string, such as "Sin" or "ln", so an unknown operator
            // gives 0 rather than an error.
            float result = 0.00f;
            switch (Oper)
            {
                case "sin":
                    // The operand is in degrees: 90 becomes 90/180*π = π/2, so sin gives 1.
                    result = (float)Math.Sin(operand / 180 * Math.PI);
                    break;
                case "cos":
                    result = (float)Math.Cos(operand / 180 * Math.PI);
                    break;
                case "tan":
                    // At 90 degrees π/2 is not exact in floating point, so this returns a very
                    // large finite value, not infinity.
                    result = (float)Math.Tan(operand / 180 * Math.PI);
                    break;
                case "log":
                    // Base-10 logarithm: 100 gives 2, zero gives negative infinity, and a negative
                    // operand gives NaN.
                    result = (float)Math.Log10((float)operand);
                    break;
                case "sqrt":
                    // A negative operand gives NaN rather than throwing.
                    result = (float)Math.Sqrt((float)operand);
                    break;
            }

            return result;
        }
        #endregion
    }

    public class BinaryOperator : Operator
    {
        #region Constructor
        public BinaryOperator(String op)
        {
            Oper = op;
        }
        #endregion

        #region Calculations
        public bool IsLowPriority()
        {
            // Only + and - are low priority, so *, / and ^ share one higher level and this test
            // cannot tell ^ from *.
            return (Oper == "+" || Oper == "-");
        }

        public float Calculate(float first, float second)
        {
            // Stays 0 for any unmatched operator string.
            float result = 0.00f;
            switch (Oper)
            {
                case "+":
                    result = (float)first + (float)second;
                    break;
                case "-":
                    result = (float)first - (float)second;
                    break;
                case "*":
                    result = (float)first * (float)second;
                    break;
                case "/":
                    // Float division by zero gives infinity or NaN instead of an exception.
                    result = (float)first / (float)second;
                    break;
                case "^":
                    // Computed in double and narrowed to float, so 2^10 gives 1024.
                    result = (float)Math.Pow((float)first, (float)second);
                    break;
            }
            return result;
        }
        #endregion
    }

    public class BracketOperator : Operator
    {
        #region Constructor
        public BracketOperator(String op)
        {
            Oper = op;
        }
        #endregion

        #region Bracket Operations
        public bool IsOpenBracket()
        {
            // Exact match only: "[" or "{" is neither an open nor a close bracket.
            return (Oper == "(");
        }

        public bool IsCloseBracket()
        {
            return (Oper == ")");
        }
        #endregion
    }

    /// <summary>
    /// Holds only its string and defines no calculation of its own.
    /// </summary>
    public class ChannelOperator : Operator
    {
        #region Constructor
        public ChannelOperator(String op)
        {
            Oper = op;
        }
        #endregion
    }
}
