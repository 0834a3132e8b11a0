/*
 * Keeps one float out of plain view in memory. Each write adds a key from
 * TssSdtDataTypeFactory.GetFloatXORKey and stores the sum in the next of three rotating slots;
 * each read subtracts that slot's key again. New values arrive only through the implicit
 * conversion from float or the ++ and -- operators, and each of these makes a new instance and
 * calls SetValue once. Values leave through the conversion to float, ToString, GetHashCode and the
 * comparisons, all of which decode with GetValue. A null reference counts as zero in every
 * operator.
 */
using UnityEngine;
using System;

public class TssSdtFloat
{
    /// <summary>
    /// One encoded float per slot; only m_index's slot is live.
    /// </summary>
    float[] m_value;
    /// <summary>
    /// Keys matched by index to m_value; a value decodes only with its own slot's key.
    /// </summary>
    float[] m_xor_key;
    /// <summary>
    /// Live slot, kept in the range 0 to 2.
    /// </summary>
    int m_index;

    /// <summary>
    /// Slot 0 begins with value and key both zero, so an unwritten instance decodes to 0, as null
    /// does in the operators.
    /// </summary>
    public TssSdtFloat()
    {
        m_value = new float[3];
        m_xor_key = new float[3];
        m_index = 0;

        for(int i=0; i < 3; i++)
        {
            m_value[i] = 0;
            m_xor_key[i] = 0;            
        }
		
    }

    /// <summary>
    /// Reads only the live slot and subtracts its key. A stored 7.5 with key 4 gives 3.5.
    /// </summary>
    private float GetValue ()
    {
        int idx = m_index;
        float _value = m_value[idx];
        _value = _value - m_xor_key[idx];
        return _value;
    }

    /// <summary>
    /// Picks the next slot, fills key and value there, and only then moves m_index. Until that last
    /// step GetValue still reads the previous complete pair.
    /// </summary>
    private void SetValue ( float v )
    {
        int _index = m_index + 1;
        // From slot 2 the index goes back to 0, giving the cycle 1, 2, 0.
        if (_index >= 3) {
            _index = 0;
        }
        float _xor_key = TssSdtDataTypeFactory.GetFloatXORKey();
        // Only positive infinity is above float.MaxValue. It is stored with key zero, so the slot
        // holds infinity unchanged.
        if (v > float.MaxValue)
        {
            _xor_key = 0;
        }

        m_xor_key[_index] = _xor_key;
        // Adds the key to v: 3.5 with key 4 stores 7.5.
        m_value[_index] = ( v + m_xor_key[_index]);

        m_index = _index;
    }

    /// <summary>
    /// Uses object's reference comparison, unlike == which compares decoded floats. Two instances
    /// both holding 1.5 are == but not Equals.
    /// </summary>
    public override bool Equals(object obj)
    {
        return base.Equals (obj);
    }
   
    public override int GetHashCode()
    {
        // Hash comes from the decoded float, not from the encoded slot contents.
        return GetValue().GetHashCode();
    }

    public override string ToString ()
    {
        return (string.Format("{0}", GetValue() ));
    }

    /// <summary>
    /// object.Equals is used for the null checks so that this operator does not call itself. A
    /// missing side is read as 0, so null == an instance holding 0 is true.
    /// </summary>
    public static bool operator == (TssSdtFloat a, TssSdtFloat b)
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

    public static bool operator == (TssSdtFloat a, float b)
    {
        if (object.Equals(a, null))
        {
            return 0 == b;
        } else {
            return a.GetValue () == b;
        }
    }

    public static bool operator == (float a, TssSdtFloat b)
    {
        if (object.Equals(b, null))
        {
            return a == 0;
        } else {
            return a == b.GetValue();
        }
    }

    /// <summary>
    /// Each != overload negates the corresponding == branch, so null again acts as 0.
    /// </summary>
    public static bool operator != (TssSdtFloat a, TssSdtFloat b)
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

    public static bool operator != (TssSdtFloat a, float b)
    {
        if (object.Equals(a, null))
        {
            return ! (0 == b);
        } else {
            return ! (a.GetValue () == b);
        }
    }

    public static bool operator != (float a, TssSdtFloat b)
    {
        if (object.Equals(b, null))
        {
            return ! (a == 0);
        } else {
            return ! (a == b.GetValue ());
        }
    }

    /// <summary>
    /// The ordering operators keep the same four null branches as ==, with null read as 0. For
    /// example, an instance holding -2 &lt;= null is true.
    /// </summary>
    public static bool operator <= (TssSdtFloat a, TssSdtFloat b)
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

    public static bool operator <= (TssSdtFloat a, float b)
    {
        if (object.Equals(a, null))
        {
            return 0 <= b;
        } else {
            return a.GetValue () <= b;
        }
    }

    public static bool operator <= (float a, TssSdtFloat b)
    {
        if (object.Equals(b, null))
        {
            return a <= 0;
        } else {
            return a <= b.GetValue ();
        }
    }

    public static bool operator >= (TssSdtFloat a, TssSdtFloat b)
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

    public static bool operator >= (TssSdtFloat a, float b)
    {
        if (object.Equals(a, null))
        {
            return 0 >= b;
        } else {
            return a.GetValue () >= b;
        }
    }

    public static bool operator >= (float a, TssSdtFloat b)
    {
        if (object.Equals(b, null))
        {
            return a >= 0;
        } else {
            return a >= b.GetValue ();
        }
    }

    public static bool operator > (TssSdtFloat a, TssSdtFloat b)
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

    public static bool operator > (TssSdtFloat a, float b)
    {
        if (object.Equals(a, null))
        {
            return 0 > b;
        } else {
            return a.GetValue () > b;
        }
    }

    public static bool operator > (float a, TssSdtFloat b)
    {
        if (object.Equals(b, null))
        {
            return a > 0;
        } else {
            return a > b.GetValue ();
        }
    }

    public static bool operator < (TssSdtFloat a, TssSdtFloat b)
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

    public static bool operator < (TssSdtFloat a, float b)
    {
        if (object.Equals(a, null))
        {
            return 0 < b;
        } else {
            return a.GetValue () < b;
        }
    }

    public static bool operator < (float a, TssSdtFloat b)
    {
        if (object.Equals(b, null))
        {
            return a < 0;
        } else {
            return a < b.GetValue ();
        }
    }


    /// <summary>
    /// Builds a new result and leaves v unchanged; with a null operand the result holds 1.
    /// </summary>
    public static TssSdtFloat operator ++ (TssSdtFloat v)
    {
        TssSdtFloat result = new TssSdtFloat();

        if (object.Equals(v, null))
        {
            float _value = 0;
            _value ++;
            result.SetValue(_value);
        } else {
            float _value = v.GetValue();
            _value ++;
            result.SetValue(_value);
        }
        return result;
    }

    /// <summary>
    /// Like ++ with one subtracted; null yields -1.
    /// </summary>
    public static TssSdtFloat operator -- (TssSdtFloat v)
    {
        TssSdtFloat result = new TssSdtFloat();

        if (object.Equals(v, null))
        {
            float _value = 0;
            _value --;
            result.SetValue(_value);
        } else {
            float _value = v.GetValue();
            _value --;
            result.SetValue(_value);
        }
        return result;
    }

    /// <summary>
    /// v == null runs the overloaded ==, which is also true for an instance holding 0. Either
    /// branch returns 0 in that case.
    /// </summary>
    public static implicit operator float (TssSdtFloat v)
    {
        if (v == null)
        {
            return 0;
        } else {
            return v.GetValue ();
        }
    }

    /// <summary>
    /// Every plain float enters here: a new instance is made and v is encoded into its slot 1.
    /// </summary>
    public static implicit operator TssSdtFloat(float v)
    {
        TssSdtFloat tssv = new TssSdtFloat();
        tssv.SetValue(v);
        return tssv;
    }

}
