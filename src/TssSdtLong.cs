/*
 * Keeps one long out of plain view in memory. Each write XORs the value with a key from
 * TssSdtDataTypeFactory.GetLongXORKey and stores it in the next of three rotating slots; each read
 * XORs with the same key again. New values come only from the implicit conversion from long or
 * from ++ and --, and each of these creates an instance and calls SetValue once. Decoded values
 * feed the conversion to long, ToString, GetHashCode and every comparison. A null reference takes
 * part in all operators as zero.
 */
using UnityEngine;
using System;

public class TssSdtLong
{
    /// <summary>
    /// XOR-encoded values, one per slot; only m_index's slot is current.
    /// </summary>
    long[] m_value;
    /// <summary>
    /// Key for each slot, matched by index. Applying XOR with the same key twice restores the value
    /// exactly.
    /// </summary>
    long[] m_xor_key;
    /// <summary>
    /// Current slot, always 0, 1 or 2.
    /// </summary>
    int m_index;

    /// <summary>
    /// Slot 0 starts as zero value with zero key, so an unwritten instance decodes to 0, the value
    /// null also stands for in the operators.
    /// </summary>
    public TssSdtLong()
    {
        m_value = new long[3];
        m_xor_key = new long[3];
        m_index = 0;

        for(int i=0; i < 3; i++)
        {
            m_value[i] = 0;
            m_xor_key[i] = 0;            
        }
		
    }

    /// <summary>
    /// Decodes the live slot. A stored 6 with key 3 gives 6 ^ 3 = 5.
    /// </summary>
    private long GetValue ()
    {
        int idx = m_index;
        long _value = m_value[idx];
        _value = _value ^ m_xor_key[idx];
        return _value;
    }

    /// <summary>
    /// The key is fetched first and the next slot is then filled. m_index changes only after both
    /// arrays are written, so reads always see a matching pair.
    /// </summary>
    private void SetValue ( long v )
    {
        long _value = v;
        long _xor_key = TssSdtDataTypeFactory.GetLongXORKey();

        int _index = m_index + 1;
        // Slot index wraps from 2 to 0, cycling writes through 1, 2, 0.
        if (_index >= 3) {
            _index = 0;
        }

        _value = _value ^ _xor_key;			// XOR Encryption

        m_value[_index] = _value;
        // Stores the key beside its encoded value; without it the slot could not be decoded.
        m_xor_key[_index] = _xor_key;

        m_index = _index;
    }

    /// <summary>
    /// Reference comparison from object, unlike == which compares decoded longs. Two instances
    /// holding 42 are == but not Equals.
    /// </summary>
    public override bool Equals(object obj)
    {
        return base.Equals (obj);
    }
   
    public override int GetHashCode()
    {
        // Hash is taken from the decoded long, so the key has no effect on it.
        return GetValue().GetHashCode();
    }

    public override string ToString ()
    {
        return (string.Format("{0}", GetValue() ));
    }

    /// <summary>
    /// The null tests use object.Equals so that this overload is not re-entered. A null operand
    /// counts as 0, so null == an instance holding 0 is true.
    /// </summary>
    public static bool operator == (TssSdtLong a, TssSdtLong b)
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

    public static bool operator == (TssSdtLong a, long b)
    {
        if (object.Equals(a, null))
        {
            return 0 == b;
        } else {
            return a.GetValue () == b;
        }
    }

    public static bool operator == (long a, TssSdtLong b)
    {
        if (object.Equals(b, null))
        {
            return a == 0;
        } else {
            return a == b.GetValue();
        }
    }

    /// <summary>
    /// Each != overload is the negation of its == counterpart, null-as-zero included.
    /// </summary>
    public static bool operator != (TssSdtLong a, TssSdtLong b)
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

    public static bool operator != (TssSdtLong a, long b)
    {
        if (object.Equals(a, null))
        {
            return ! (0 == b);
        } else {
            return ! (a.GetValue () == b);
        }
    }

    public static bool operator != (long a, TssSdtLong b)
    {
        if (object.Equals(b, null))
        {
            return ! (a == 0);
        } else {
            return ! (a == b.GetValue ());
        }
    }

    /// <summary>
    /// The ordering operators reuse the four null branches of ==, reading null as 0. For example,
    /// null &lt; an instance holding 1 is true.
    /// </summary>
    public static bool operator <= (TssSdtLong a, TssSdtLong b)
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

    public static bool operator <= (TssSdtLong a, long b)
    {
        if (object.Equals(a, null))
        {
            return 0 <= b;
        } else {
            return a.GetValue () <= b;
        }
    }

    public static bool operator <= (long a, TssSdtLong b)
    {
        if (object.Equals(b, null))
        {
            return a <= 0;
        } else {
            return a <= b.GetValue ();
        }
    }

    public static bool operator >= (TssSdtLong a, TssSdtLong b)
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

    public static bool operator >= (TssSdtLong a, long b)
    {
        if (object.Equals(a, null))
        {
            return 0 >= b;
        } else {
            return a.GetValue () >= b;
        }
    }

    public static bool operator >= (long a, TssSdtLong b)
    {
        if (object.Equals(b, null))
        {
            return a >= 0;
        } else {
            return a >= b.GetValue ();
        }
    }

    public static bool operator > (TssSdtLong a, TssSdtLong b)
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

    public static bool operator > (TssSdtLong a, long b)
    {
        if (object.Equals(a, null))
        {
            return 0 > b;
        } else {
            return a.GetValue () > b;
        }
    }

    public static bool operator > (long a, TssSdtLong b)
    {
        if (object.Equals(b, null))
        {
            return a > 0;
        } else {
            return a > b.GetValue ();
        }
    }

    public static bool operator < (TssSdtLong a, TssSdtLong b)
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

    public static bool operator < (TssSdtLong a, long b)
    {
        if (object.Equals(a, null))
        {
            return 0 < b;
        } else {
            return a.GetValue () < b;
        }
    }

    public static bool operator < (long a, TssSdtLong b)
    {
        if (object.Equals(b, null))
        {
            return a < 0;
        } else {
            return a < b.GetValue ();
        }
    }


    /// <summary>
    /// Produces a new instance and leaves v unchanged. In the default unchecked context
    /// long.MaxValue + 1 wraps to long.MinValue; a null operand gives 1.
    /// </summary>
    public static TssSdtLong operator ++ (TssSdtLong v)
    {
        TssSdtLong result = new TssSdtLong();

        if (object.Equals(v, null))
        {
            long _value = 0;
            _value ++;
            result.SetValue(_value);
        } else {
            long _value = v.GetValue();
            _value ++;
            result.SetValue(_value);
        }
        return result;
    }

    /// <summary>
    /// Mirrors ++ with a decrement, so a null operand gives -1.
    /// </summary>
    public static TssSdtLong operator -- (TssSdtLong v)
    {
        TssSdtLong result = new TssSdtLong();

        if (object.Equals(v, null))
        {
            long _value = 0;
            _value --;
            result.SetValue(_value);
        } else {
            long _value = v.GetValue();
            _value --;
            result.SetValue(_value);
        }
        return result;
    }

    /// <summary>
    /// v == null calls the overloaded ==, which is also true when v holds 0. Both branches then
    /// return 0.
    /// </summary>
    public static implicit operator long (TssSdtLong v)
    {
        if (v == null)
        {
            return 0;
        } else {
            return v.GetValue ();
        }
    }

    /// <summary>
    /// Plain longs enter only here: a fresh instance is created and v is encoded into its slot 1.
    /// </summary>
    public static implicit operator TssSdtLong(long v)
    {
        TssSdtLong tssv = new TssSdtLong();
        tssv.SetValue(v);
        return tssv;
    }

}
