/*
 * Stores a number as a mantissa and a power-of-1000 exponent so large values can be added,
 * compared and printed with a suffix. Constructors and each operator normalize through CutNumber,
 * which keeps the integer part of the mantissa to three digits or fewer, and binary operations
 * first align both exponents with ChangeScale. Arithmetic and Pow rescale and overwrite their
 * operands and return the left one, while comparisons work on copies. Strings are read through
 * ToMap, which splits digits from the suffix and looks the suffix up in Units.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

/// <summary>
/// Holds the value _num × 1000^_scale, with _scale used as an index into Units. Units must be
/// filled before ToString or GetUnit is called, and a nonzero ToString needs at least one entry.
/// </summary>
public class BigVal
{
    static public List<string> Units = new List<string>();
    public bool Negative = false;
    /// <summary>
    /// After CutNumber, _num's integer part has at most three digits, and a nonzero _num has a zero
    /// integer part only at _scale 0.
    /// </summary>
    private double _num = 0, _scale = 0;
    /// <summary>
    /// A new object on each read, which matters because operators change the objects they are
    /// given.
    /// </summary>
    public static BigVal Zero
    {
        get { return new BigVal(0); }
    }
    public string Num
    {
        get { return _num.ToString(); }
    }

    public double Scale
    {
        get { return _scale; }
    }

    public BigVal(string num)
    {
        _num = double.Parse(num);
        _scale = 0;
        CutNumber();
    }

    public BigVal(double num)
    {
        _num = num;
        _scale = 0;
        CutNumber();
    }

    public BigVal(double num, int scale)
    {
        _num = num;
        _scale = scale;
        CutNumber();
    }

    /// <summary>
    /// Copies the fields without normalizing; comparisons copy both operands this way so the
    /// originals keep their scale.
    /// </summary>
    public BigVal(BigVal bigVal)
    {
        _num = bigVal._num;
        _scale = bigVal.Scale;
        Negative = bigVal.Negative;
    }

    public override string ToString()
    {
        string word = "";
        if (_num == 0)
        {
            word = ("0");
        }
        else
        {
            // Normalizes this object in place before reading _scale; a fractional scale from Pow
            // is rounded by Convert.ToInt32.
            CutNumber();
            int tempScale = Convert.ToInt32(_scale);
            // A scale past the last suffix is shown as 999.999 with the last suffix; the value stays.
            double num = _num;
            if (tempScale > Units.Count - 1)
                num = 999.999;
            int unitScale = tempScale > Units.Count - 1 ? Units.Count - 1 : tempScale;
            string unit_str = Units[unitScale];
            // For example 1.234567 at scale 2 prints as 1.23 followed by Units[2].
            word = num.ToString("0.##") + unit_str;
        }

        return word;
    }

    string GetIntPart(double num)
    {
        return Math.Truncate(num).ToString("0");
    }


    /// <summary>
    /// Shifts whole powers of 1000 between _num and _scale. 1234567 at scale 0 has seven integer
    /// digits, so m is 2 and it becomes 1.234567 at scale 2; 123456 has six, a multiple of three,
    /// so it only moves by m-1 to 123.456 at scale 1.
    /// </summary>
    void CutNumber()
    {
        string str = GetIntPart(_num);
        if (str == "0" && _scale > 0)
        {
            // A fraction at positive scale is scaled back up, e.g. 0.5 at scale 2 becomes 500 at
            // scale 1.
            if (_num != 0)
            {
                while (GetIntPart(_num) == "0" && _scale > 0)
                {
                    _scale--;
                    _num *= 1000;
                }
            }
        }
        else
        {
            // The minus sign of a negative value isn't counted as a digit.
            int numLen = str.Length - (_num > 0 ? 0 : 1);
            int m = numLen / 3;
            if (numLen > 3)
            {
                if (numLen % 3 != 0)
                {
                    _scale += m;
                    _num = _num / Math.Pow(1000, m);
                }
                else
                {
                    _scale += m - 1;
                    _num = _num / Math.Pow(1000, m - 1);
                }
            }
        }
    }

    /// <summary>
    /// Changes the exponent without changing the value: 1.5 at scale 1 moved to scale 0 becomes
    /// 1500.
    /// </summary>
    void ChangeScale(double newScale)
    {
        double scale = newScale - _scale;

        if (scale < 0)
        {
            _num = _num * Math.Pow(1000, -scale);
            _scale = newScale;
        }
        else
        {
            _num = _num / Math.Pow(1000, scale);
            _scale = newScale;
        }
    }

    /// <summary>
    /// Each integer, float and char conversion goes through the double constructor; a char becomes
    /// its character code.
    /// </summary>
    public static implicit operator BigVal(int x)
    {
        return new BigVal(x);
    }

    public static implicit operator BigVal(float x)
    {
        return new BigVal(x);
    }

    public static implicit operator BigVal(double x)
    {
        return new BigVal(x);
    }

    public static implicit operator BigVal(long x)
    {
        return new BigVal(x);
    }


    public static implicit operator BigVal(byte x)
    {
        return new BigVal(x);
    }

    public static implicit operator BigVal(short x)
    {
        return new BigVal(x);
    }

    public static implicit operator BigVal(sbyte x)
    {
        return new BigVal(x);
    }

    public static implicit operator BigVal(uint x)
    {
        return new BigVal(x);
    }

    public static implicit operator BigVal(ulong x)
    {
        return new BigVal(x);
    }

    public static implicit operator BigVal(ushort x)
    {
        return new BigVal(x);
    }

    public static implicit operator BigVal(char x)
    {
        return new BigVal(x);
    }


    /// <summary>
    /// temp is the same object as left, so the sum is written into left and returned, and right may
    /// also be rescaled in place. For 1.5 at scale 1 plus 500, right becomes 0.5 at scale 1 and
    /// left ends as 2 at scale 1.
    /// </summary>
    public static BigVal operator +(BigVal left, BigVal right)
    {
        BigVal temp = left;
        if (left._scale > right._scale)
        {
            right.ChangeScale(left._scale);
        }
        else if (left._scale < right._scale)
        {
            left.ChangeScale(right._scale);
        }

        temp._scale = left._scale;
        temp._num = left._num + right._num;
        temp.CutNumber();
        return temp;
    }

    public static BigVal operator +(BigVal left, int right)
    {
        return (left + new BigVal(right));
    }

    public static BigVal operator +(int left, BigVal right)
    {
        return (new BigVal(left) + right);
    }

    public static BigVal operator +(BigVal left, string right)
    {
        return (left + ToMap(right));
    }

    public static BigVal operator +(string left, BigVal right)
    {
        return (ToMap(left) + right);
    }


    /// <summary>
    /// Same alignment and in-place result as addition.
    /// </summary>
    public static BigVal operator -(BigVal left, BigVal right)
    {
        BigVal temp = left;
        if (left._scale > right._scale)
        {
            right.ChangeScale(left._scale);
        }
        else if (left._scale < right._scale)
        {
            left.ChangeScale(right._scale);
        }

        temp._scale = left._scale;
        temp._num = left._num - right._num;
        temp.CutNumber();
        return temp;
    }

    public static BigVal operator -(BigVal left, int right)
    {
        return left - new BigVal(right);
    }

    public static BigVal operator -(int left, BigVal right)
    {
        return new BigVal(left) - right;
    }

    public static BigVal operator -(BigVal left, string right)
    {
        return left - ToMap(right);
    }

    public static BigVal operator -(string left, BigVal right)
    {
        return ToMap(left) - right;
    }

    /// <summary>
    /// Multiplies mantissas and adds exponents in left itself; right isn't changed.
    /// </summary>
    public static BigVal operator *(BigVal left, BigVal right)
    {
        left._num = left._num * right._num;
        left._scale = left._scale + right._scale;
        BigVal temp = left;
        temp.CutNumber();
        return temp;
    }

    public static BigVal operator *(BigVal left, int right)
    {
        return left * new BigVal(right);
    }

    public static BigVal operator *(int left, BigVal right)
    {
        return new BigVal(left) * right;
    }

    public static BigVal operator *(BigVal left, float right)
    {
        return left * new BigVal(right);
    }

    public static BigVal operator *(float left, BigVal right)
    {
        return new BigVal(left) * right;
    }

    public static BigVal operator *(BigVal left, string right)
    {
        return left * ToMap(right);
    }

    public static BigVal operator *(string left, BigVal right)
    {
        return ToMap(left) * right;
    }

    public static BigVal operator /(BigVal left, BigVal right)
    {
        BigVal temp = left;
        // Only a smaller left exponent is raised, so the result exponent doesn't go below zero
        // here: 6 divided by 2 at scale 1 turns left into 0.006 at scale 1 and yields 0.003 at
        // scale 0.
        if (left._scale < right._scale)
        {
            left.ChangeScale(right._scale);
        }

        temp._num = left._num / right._num;
        temp._scale = left._scale - right._scale;
        temp.CutNumber();
        return temp;
    }

    public static BigVal operator /(BigVal left, int right)
    {
        return left / new BigVal(right);
    }

    public static BigVal operator /(int left, BigVal right)
    {
        return new BigVal(left) / right;
    }

    public static BigVal operator /(BigVal left, string right)
    {
        return left / ToMap(right);
    }

    public static BigVal operator /(string left, BigVal right)
    {
        return ToMap(left) / right;
    }

    /// <summary>
    /// Hashes the same two fields Equals compares.
    /// </summary>
    public override int GetHashCode()
    {
        return _num.GetHashCode() ^ _scale.GetHashCode();
    }

    /// <summary>
    /// Compares the stored fields as they are, without aligning scales as == does.
    /// </summary>
    public override bool Equals(object obj)
    {
        BigVal temp = (BigVal) obj;
        return this._num == temp._num && this._scale == temp._scale;
    }

    /// <summary>
    /// Works on copies so neither operand is rescaled.
    /// </summary>
    public static bool operator >(BigVal tempLeft, BigVal tempRight)
    {
        BigVal left = new BigVal(tempLeft);
        BigVal right = new BigVal(tempRight);
        if (left._scale > right._scale)
        {
            right.ChangeScale(left._scale);
        }
        else if (left._scale < right._scale)
        {
            left.ChangeScale(right._scale);
        }

        return left._num > right._num;
    }

    public static bool operator >=(BigVal tempLeft, BigVal tempRight)
    {
        BigVal left = new BigVal(tempLeft);
        BigVal right = new BigVal(tempRight);
        if (left._scale > right._scale)
        {
            right.ChangeScale(left._scale);
        }
        else if (left._scale < right._scale)
        {
            left.ChangeScale(right._scale);
        }

        return left._num >= right._num;
    }

    public static bool operator <(BigVal tempLeft, BigVal tempRight)
    {
        BigVal left = new BigVal(tempLeft);
        BigVal right = new BigVal(tempRight);
        if (left._scale > right._scale)
        {
            right.ChangeScale(left._scale);
        }
        else if (left._scale < right._scale)
        {
            left.ChangeScale(right._scale);
        }

        return left._num < right._num;
    }

    public static bool operator <=(BigVal tempLeft, BigVal tempRight)
    {
        BigVal left = new BigVal(tempLeft);
        BigVal right = new BigVal(tempRight);
        if (left._scale > right._scale)
        {
            right.ChangeScale(left._scale);
        }
        else if (left._scale < right._scale)
        {
            left.ChangeScale(right._scale);
        }

        return left._num <= right._num;
    }

    public static bool operator ==(BigVal tempLeft, BigVal tempRight)
    {
        // Two null references are equal; one null and one object are not.
        if (ReferenceEquals(tempLeft, null) || ReferenceEquals(tempRight, null))
            return ReferenceEquals(tempLeft, tempRight);
        BigVal left = new BigVal(tempLeft);
        BigVal right = new BigVal(tempRight);
        if (left._scale > right._scale)
        {
            right.ChangeScale(left._scale);
        }
        else if (left._scale < right._scale)
        {
            left.ChangeScale(right._scale);
        }

        return left._num == right._num;
    }

    public static bool operator !=(BigVal tempLeft, BigVal tempRight)
    {
        if (ReferenceEquals(tempLeft, null) || ReferenceEquals(tempRight, null))
            return !ReferenceEquals(tempLeft, tempRight);
        BigVal left = new BigVal(tempLeft);
        BigVal right = new BigVal(tempRight);
        if (left._scale > right._scale)
        {
            right.ChangeScale(left._scale);
        }
        else if (left._scale < right._scale)
        {
            left.ChangeScale(right._scale);
        }

        return left._num != right._num;
    }

    /// <summary>
    /// Rescales x itself: 2 at scale 1 squared gives 4 at scale 2, and a fractional y can leave a
    /// fractional scale.
    /// </summary>
    public static BigVal Pow(BigVal x, double y)
    {
        x._scale = x._scale * y;
        x._num = Math.Pow(x._num, y);
        BigVal temp = x;
        temp.CutNumber();
        return temp;
    }

    /// <summary>
    /// Strips digits and the characters '+', '-', '.' and '*' to get the suffix. An unknown suffix
    /// maps to the largest index.
    /// </summary>
    public static int GetUnit(string a)
    {
        // Inside the brackets '+', '.', '*' and '-' are literal, so the suffix is whatever remains
        // besides digits and those signs.
        string unitString = Regex.Replace(a, "[\\d+.*-]", "");
        int unit = 0;
        if (Units.Contains(unitString))
        {
            unit = Units.IndexOf(unitString);
        }
        else
        {
            unit = Units.Count - 1;
        }

        return unit;
    }

    public static string GetStrUnit(int num)
    {
        // An index past the end of Units is clamped to the last suffix.
        int unitScale = num > Units.Count - 1 ? Units.Count - 1 : num;
        return Units[unitScale];
    }

    public static string GetStrUnit(string a)
    {
        return Regex.Replace(a, "[\\d+.*-]", "");
    }

    public static double GetRealNum(BigVal a)
    {
        return a._num;
    }

    /// <summary>
    /// When the suffix index is above 0, only digits, '+', '-', '.' and '*' are parsed. Otherwise
    /// the whole string is parsed.
    /// </summary>
    public static double GetRealNum(string num)
    {
        string tempNum = Regex.Replace(num, @"[^\d+.*-]", "");
        if (GetUnit(num) > 0)
        {
            return double.Parse(tempNum);
        }
        else
        {
            return double.Parse(num);
        }
    }

    public static BigVal ToMap(string num)
    {
        // Null or empty text reads as zero rather than failing to parse.
        if (string.IsNullOrEmpty(num))
        {
            return BigVal.Zero;
        }

        // With K at index 1 of Units, "1.5K" becomes 1.5 at scale 1, that is 1500.
        double realNum = GetRealNum(num);
        int unit = GetUnit(num);
        return new BigVal(realNum, unit);
    }
}
