/*
 * Keeps one double out of plain view in memory. Each write stores the value plus a key from
 * TssSdtDataTypeFactory.GetDoubleXORKey, in the next of three rotating slots, and each read
 * subtracts that slot's key again. Values enter only through the implicit conversion from double
 * or the ++ and -- operators, and each of these builds a new instance and calls SetValue on it
 * once. Values leave through the conversion to double, ToString, GetHashCode and the comparison
 * operators, which all decode with GetValue. A null reference counts as zero in every operator.
 */
using UnityEngine;
using System;

public class TssSdtDouble
{
    /// <summary>
    /// Encoded values, one per slot. Only the slot at m_index is live; the other two keep whatever
    /// was last written into them.
    /// </summary>
    double[] m_value;
    /// <summary>
    /// Key paired with each slot of m_value. A slot decodes correctly only against the key at the
    /// same index.
    /// </summary>
    double[] m_xor_key;
    /// <summary>
    /// Slot that holds the current value; it is always 0, 1 or 2.
    /// </summary>
    int m_index;

    /// <summary>
    /// Slot 0 starts with encoded value and key both zero, so an instance that was never written
    /// decodes to 0. That is the same value a null reference stands for in the operators.
    /// </summary>
    public TssSdtDouble()
    {
        m_value = new double[3];
        m_xor_key = new double[3];
        m_index = 0;

        for(int i=0; i < 3; i++)
        {
            m_value[i] = 0;
            m_xor_key[i] = 0;            
        }
		
    }

    /// <summary>
    /// Undoes SetValue's encoding for the live slot only. With a stored 12.5 and key 10 it returns
    /// 2.5.
    /// </summary>
    private double GetValue ()
    {
        int idx = m_index;
        double _value = m_value[idx];
        _value = _value - m_xor_key[idx];
        return _value;
    }

    /// <summary>
    /// Writes into the slot after the current one instead of overwriting it. m_index moves only
    /// after both arrays hold the new pair, so GetValue never pairs an old value with a new key.
    /// </summary>
    private void SetValue ( double v )
    {
        int _index = m_index + 1;
        // Wraps the slot index, so from slot 2 the next write goes to slot 0 and writes cycle 1,
        // 2, 0, 1.
        if (_index >= 3) {
            _index = 0;
        }
        double _xor_key = TssSdtDataTypeFactory.GetDoubleXORKey();
        // Only positive infinity passes this test. Its key becomes zero, so the slot stores
        // infinity itself and decodes back to infinity.
        if (v > double.MaxValue)
        {
            _xor_key = 0;
        }

        m_xor_key[_index] = _xor_key;
        // Stores v offset by the key: v 2.5 with key 10 stores 12.5.
        m_value[_index] = ( v + m_xor_key[_index]);

        m_index = _index;
    }

    /// <summary>
    /// Uses object's default, which compares references, whereas == compares decoded values. Two
    /// separate instances holding 3.0 are == but not Equals.
    /// </summary>
    public override bool Equals(object obj)
    {
        return base.Equals (obj);
    }
   
    public override int GetHashCode()
    {
        // Hashes the decoded value, so the key and slot position don't affect the result.
        return GetValue().GetHashCode();
    }

    public override string ToString ()
    {
        return (string.Format("{0}", GetValue() ));
    }

    /// <summary>
    /// Tests for null with object.Equals, because a == null here would call this same operator
    /// again. A null side counts as 0, so null == an instance holding 0 is true.
    /// </summary>
    public static bool operator == (TssSdtDouble a, TssSdtDouble b)
    {
        if (object.Equals(a, null) && object.Equals(b, null))
        {
            return true;
        } else if (object.Equals(b, null)) {
            return a.GetValue() == 0;
        } else if (object.Equals(a, null)) {
            return 0 == b.GetValue();
        } else {
            return a.GetValue() == b.GetValue ();
        }
    }

    public static bool operator == (TssSdtDouble a, double b)
    {
        if (object.Equals(a, null))
        {
            return 0 == b;
        } else {
            return a.GetValue () == b;
        }
    }

    public static bool operator == (double a, TssSdtDouble b)
    {
        if (object.Equals(b, null))
        {
            return a == 0;
        } else {
            return a == b.GetValue();
        }
    }

    /// <summary>
    /// Each != overload is the negation of the matching == case, null-as-zero rule included.
    /// </summary>
    public static bool operator != (TssSdtDouble a, TssSdtDouble b)
    {
        if (object.Equals(a, null) && object.Equals(b, null))
        {
            return false;
        } else if (object.Equals(b, null)) {
            return ! (a.GetValue () == 0);
        } else if (object.Equals(a, null)) {
            return ! (0 == b.GetValue ());
        } else {
            return ! (a.GetValue () == b.GetValue ());
        }
    }

    public static bool operator != (TssSdtDouble a, double b)
    {
        if (object.Equals(a, null))
        {
            return ! (0 == b);
        } else {
            return ! (a.GetValue () == b);
        }
    }

    public static bool operator != (double a, TssSdtDouble b)
    {
        if (object.Equals(b, null))
        {
            return ! (a == 0);
        } else {
            return ! (a == b.GetValue ());
        }
    }

    /// <summary>
    /// The ordering operators follow the same four null cases as ==, with null taken as 0. For
    /// example, null &lt;= an instance holding 5 is true.
    /// </summary>
    public static bool operator <= (TssSdtDouble a, TssSdtDouble b)
    {
        if (object.Equals(a, null) && object.Equals(b, null))
        {
            return true;
        } else if (object.Equals(b, null)) {
            return a.GetValue () <= 0;
        } else if (object.Equals(a, null)) {
            return 0 <= b.GetValue ();
        } else {
            return a.GetValue () <= b.GetValue ();
        }
    }

    public static bool operator <= (TssSdtDouble a, double b)
    {
        if (object.Equals(a, null))
        {
            return 0 <= b;
        } else {
            return a.GetValue () <= b;
        }
    }

    public static bool operator <= (double a, TssSdtDouble b)
    {
        if (object.Equals(b, null))
        {
            return a <= 0;
        } else {
            return a <= b.GetValue ();
        }
    }

    public static bool operator >= (TssSdtDouble a, TssSdtDouble b)
    {
        if (object.Equals(a, null) && object.Equals(b, null))
        {
            return true;
        } else if (object.Equals(b, null)) {
            return a.GetValue () >= 0;
        } else if (object.Equals(a, null)) {
            return 0 >= b.GetValue ();
        } else {
            return a.GetValue () >= b.GetValue ();
        }
    }

    public static bool operator >= (TssSdtDouble a, double b)
    {
        if (object.Equals(a, null))
        {
            return 0 >= b;
        } else {
            return a.GetValue () >= b;
        }
    }

    public static bool operator >= (double a, TssSdtDouble b)
    {
        if (object.Equals(b, null))
        {
            return a >= 0;
        } else {
            return a >= b.GetValue ();
        }
    }

    public static bool operator > (TssSdtDouble a, TssSdtDouble b)
    {
        if (object.Equals(a, null) && object.Equals(b, null))
        {
            return false;
        } else if (object.Equals(b, null)) {
            return a.GetValue () > 0;
        } else if (object.Equals(a, null)) {
            return 0 > b.GetValue ();
        } else {
            return a.GetValue () > b.GetValue ();
        }
    }

    public static bool operator > (TssSdtDouble a, double b)
    {
        if (object.Equals(a, null))
        {
            return 0 > b;
        } else {
            return a.GetValue () > b;
        }
    }

    public static bool operator > (double a, TssSdtDouble b)
    {
        if (object.Equals(b, null))
        {
            return a > 0;
        } else {
            return a > b.GetValue ();
        }
    }

    public static bool operator < (TssSdtDouble a, TssSdtDouble b)
    {
        if (object.Equals(a, null) && object.Equals(b, null))
        {
            return false;
        } else if (object.Equals(b, null)) {
            return a.GetValue () < 0;
        } else if (object.Equals(a, null)) {
            return 0 < b.GetValue ();
        } else {
            return a.GetValue () < b.GetValue ();
        }
    }

    public static bool operator < (TssSdtDouble a, double b)
    {
        if (object.Equals(a, null))
        {
            return 0 < b;
        } else {
            return a.GetValue () < b;
        }
    }

    public static bool operator < (double a, TssSdtDouble b)
    {
        if (object.Equals(b, null))
        {
            return a < 0;
        } else {
            return a < b.GetValue ();
        }
    }


    /// <summary>
    /// Returns a new instance and leaves v's slots untouched; a null operand gives a result holding
    /// 1.
    /// </summary>
    public static TssSdtDouble operator ++ (TssSdtDouble v)
    {
        TssSdtDouble result = new TssSdtDouble();

        if (object.Equals(v, null))
        {
            double _value = 0;
            _value ++;
            result.SetValue(_value);
        } else {
            double _value = v.GetValue();
            _value ++;
            result.SetValue(_value);
        }
        return result;
    }

    /// <summary>
    /// Mirrors ++ but subtracts one, so a null operand gives -1.
    /// </summary>
    public static TssSdtDouble operator -- (TssSdtDouble v)
    {
        TssSdtDouble result = new TssSdtDouble();

        if (object.Equals(v, null))
        {
            double _value = 0;
            _value --;
            result.SetValue(_value);
        } else {
            double _value = v.GetValue();
            _value --;
            result.SetValue(_value);
        }
        return result;
    }

    /// <summary>
    /// v == null calls the overloaded == above, which is also true when v holds 0. Both paths then
    /// yield 0, so the result is the same either way.
    /// </summary>
    public static implicit operator double (TssSdtDouble v)
    {
        if (v == null)
        {
            return 0;
        } else {
            return v.GetValue ();
        }
    }

    /// <summary>
    /// Each plain double enters through here: a fresh instance is made and v is encoded into its
    /// slot 1.
    /// </summary>
    public static implicit operator TssSdtDouble(double v)
    {
        TssSdtDouble tssv = new TssSdtDouble();
        tssv.SetValue(v);
        return tssv;
    }

}
