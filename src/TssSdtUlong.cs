/*
 * Keeps one ulong out of plain view in memory. Each write XORs it with a key from
 * TssSdtDataTypeFactory.GetUlongXORKey into the next of three rotating slots, and each read XORs
 * the same key back out. Instances get values only from the implicit conversion from ulong or from
 * ++ and --, and each of these builds a new object and calls SetValue once. Decoded values reach
 * callers through the conversion to ulong, ToString, GetHashCode and the comparison operators.
 * Null counts as zero throughout, and several zero tests are written in forms that suit an
 * unsigned type.
 */
using UnityEngine;
using System;

public class TssSdtUlong
{
    /// <summary>
    /// Encoded ulongs, one per slot; only the slot at m_index holds the current value.
    /// </summary>
    ulong[] m_value;
    /// <summary>
    /// Key for each slot by index; XOR with the same key twice returns the original bits.
    /// </summary>
    ulong[] m_xor_key;
    /// <summary>
    /// Index of the live slot, between 0 and 2.
    /// </summary>
    int m_index;

    /// <summary>
    /// Slot 0 starts with zero value and zero key, so an unwritten instance decodes to 0, the same
    /// value null takes in the operators.
    /// </summary>
    public TssSdtUlong()
    {
        m_value = new ulong[3];
        m_xor_key = new ulong[3];
        m_index = 0;

        for(int i=0; i < 3; i++)
        {
            m_value[i] = 0;
            m_xor_key[i] = 0;            
        }
		
    }

    /// <summary>
    /// XORs the live slot with its key. A stored 9 with key 12 gives 9 ^ 12 = 5.
    /// </summary>
    private ulong GetValue ()
    {
        int idx = m_index;
        ulong _value = m_value[idx];
        _value = _value ^ m_xor_key[idx];
        return _value;
    }

    /// <summary>
    /// Fills the slot after the current one and moves m_index last, so GetValue keeps reading the
    /// previous complete pair until the new one is in place.
    /// </summary>
    private void SetValue ( ulong v )
    {
        ulong _value = v;
        ulong _xor_key = TssSdtDataTypeFactory.GetUlongXORKey();

        int _index = m_index + 1;
        // Index 3 wraps to 0, so slots are used in the order 1, 2, 0.
        if (_index >= 3) {
            _index = 0;
        }

        _value = _value ^ _xor_key;			// XOR Encryption

        m_value[_index] = _value;
        m_xor_key[_index] = _xor_key;

        m_index = _index;
    }

    /// <summary>
    /// Inherits reference comparison, while == compares decoded values. Two instances holding 7 are
    /// == but not Equals.
    /// </summary>
    public override bool Equals(object obj)
    {
        return base.Equals (obj);
    }
   
    public override int GetHashCode()
    {
        // Hash comes from the decoded ulong only.
        return GetValue().GetHashCode();
    }

    public override string ToString ()
    {
        return (string.Format("{0}", GetValue() ));
    }

    /// <summary>
    /// object.Equals is used for the null checks so that this operator does not recurse. A null
    /// side is 0, so null == an instance holding 0 is true.
    /// </summary>
    public static bool operator == (TssSdtUlong a, TssSdtUlong b)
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

    public static bool operator == (TssSdtUlong a, ulong b)
    {
        if (object.Equals(a, null))
        {
            return 0 == b;
        } else {
            return a.GetValue () == b;
        }
    }

    public static bool operator == (ulong a, TssSdtUlong b)
    {
        if (object.Equals(b, null))
        {
            return a == 0;
        } else {
            return a == b.GetValue();
        }
    }

    /// <summary>
    /// Each != overload negates the matching == branch.
    /// </summary>
    public static bool operator != (TssSdtUlong a, TssSdtUlong b)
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

    public static bool operator != (TssSdtUlong a, ulong b)
    {
        if (object.Equals(a, null))
        {
            return ! (0 == b);
        } else {
            return ! (a.GetValue () == b);
        }
    }

    public static bool operator != (ulong a, TssSdtUlong b)
    {
        if (object.Equals(b, null))
        {
            return ! (a == 0);
        } else {
            return ! (a == b.GetValue ());
        }
    }

    public static bool operator <= (TssSdtUlong a, TssSdtUlong b)
    {
        if (object.Equals(a, null) && object.Equals(b, null))
        {
            return true;
        } else if (object.Equals(b, null)) {
            // For an unsigned value, a <= 0 holds only at 0; this expresses that as not-nonzero.
            return ! (a.GetValue () != 0);
        } else if (object.Equals(a, null)) {
            return 0 <= b.GetValue ();
        } else {
            return a.GetValue () <= b.GetValue ();
        }
    }

    public static bool operator <= (TssSdtUlong a, ulong b)
    {
        if (object.Equals(a, null))
        {
            return 0 <= b;
        } else {
            return a.GetValue () <= b;
        }
    }

    public static bool operator <= (ulong a, TssSdtUlong b)
    {
        if (object.Equals(b, null))
        {
            // Against null, which is read as 0, only a equal to 0 is <= it.
            return ! (a != 0);
        } else {
            return a <= b.GetValue ();
        }
    }

    public static bool operator >= (TssSdtUlong a, TssSdtUlong b)
    {
        if (object.Equals(a, null) && object.Equals(b, null))
        {
            return true;
        } else if (object.Equals(b, null)) {
            // An unsigned value is never below zero, so this branch is true for every a.
            return a.GetValue () >= 0;
        } else if (object.Equals(a, null)) {
            // 0 >= b holds only when b is 0.
            return 0 >= b.GetValue ();
        } else {
            return a.GetValue () >= b.GetValue ();
        }
    }

    public static bool operator >= (TssSdtUlong a, ulong b)
    {
        if (object.Equals(a, null))
        {
            return 0 >= b;
        } else {
            return a.GetValue () >= b;
        }
    }

    public static bool operator >= (ulong a, TssSdtUlong b)
    {
        if (object.Equals(b, null))
        {
            return a >= 0;
        } else {
            return a >= b.GetValue ();
        }
    }

    public static bool operator > (TssSdtUlong a, TssSdtUlong b)
    {
        if (object.Equals(a, null) && object.Equals(b, null))
        {
            return false;
        } else if (object.Equals(b, null)) {
            // Being above zero means being nonzero for an unsigned value.
            return a.GetValue () != 0;
        } else if (object.Equals(a, null)) {
            // No unsigned b is below 0, so this branch is always false.
            return 0 > b.GetValue ();
        } else {
            return a.GetValue () > b.GetValue ();
        }
    }

    public static bool operator > (TssSdtUlong a, ulong b)
    {
        if (object.Equals(a, null))
        {
            return 0 > b;
        } else {
            return a.GetValue () > b;
        }
    }

    public static bool operator > (ulong a, TssSdtUlong b)
    {
        if (object.Equals(b, null))
        {
            return a != 0;
        } else {
            return a > b.GetValue ();
        }
    }

    public static bool operator < (TssSdtUlong a, TssSdtUlong b)
    {
        if (object.Equals(a, null) && object.Equals(b, null))
        {
            return false;
        } else if (object.Equals(b, null)) {
            // Always false, since no unsigned value is below zero.
            return a.GetValue () < 0;
        } else if (object.Equals(a, null)) {
            // null < b means 0 < b, which for an unsigned value means b is nonzero.
            return b.GetValue () != 0;
        } else {
            return a.GetValue () < b.GetValue ();
        }
    }

    public static bool operator < (TssSdtUlong a, ulong b)
    {
        if (object.Equals(a, null))
        {
            return 0 < b;
        } else {
            return a.GetValue () < b;
        }
    }

    public static bool operator < (ulong a, TssSdtUlong b)
    {
        if (object.Equals(b, null))
        {
            return a < 0;
        } else {
            return a < b.GetValue ();
        }
    }


    /// <summary>
    /// Returns a new instance, leaving v's slots as they were; a null operand gives 1.
    /// </summary>
    public static TssSdtUlong operator ++ (TssSdtUlong v)
    {
        TssSdtUlong result = new TssSdtUlong();

        if (object.Equals(v, null))
        {
            ulong _value = 0;
            _value ++;
            result.SetValue(_value);
        } else {
            ulong _value = v.GetValue();
            _value ++;
            result.SetValue(_value);
        }
        return result;
    }

    public static TssSdtUlong operator -- (TssSdtUlong v)
    {
        TssSdtUlong result = new TssSdtUlong();

        if (object.Equals(v, null))
        {
            ulong _value = 0;
            // In the default unchecked context 0 minus one wraps to ulong.MaxValue, so -- on null
            // yields 18446744073709551615. The same wrap applies to an instance holding 0.
            _value --;
            result.SetValue(_value);
        } else {
            ulong _value = v.GetValue();
            _value --;
            result.SetValue(_value);
        }
        return result;
    }

    /// <summary>
    /// v == null uses the overloaded ==, which is also true for an instance holding 0. Both
    /// branches return 0 then.
    /// </summary>
    public static implicit operator ulong (TssSdtUlong v)
    {
        if (v == null)
        {
            return 0;
        } else {
            return v.GetValue ();
        }
    }

    /// <summary>
    /// Plain ulongs enter here: a new instance encodes v into its slot 1.
    /// </summary>
    public static implicit operator TssSdtUlong(ulong v)
    {
        TssSdtUlong tssv = new TssSdtUlong();
        tssv.SetValue(v);
        return tssv;
    }

}
