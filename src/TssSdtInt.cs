/*
 * Keeps an int stored only in XOR-masked form: each write stores the number XORed with a key from
 * TssSdtDataTypeFactory.GetIntXORKey, and each read XORs it back. Writes go into the next of three
 * slot pairs in a ring, and m_index marks the pair that reads decode. The comparison, increment
 * and conversion operators all work on the decoded number and treat a null reference as 0, so
 * instances can stand in for int in tests and arithmetic. SetValue is called only on newly built
 * objects, so an existing instance keeps its value.
 */
using System;

public class TssSdtInt
{
    /// <summary>
    /// Masked numbers, one per slot; slot i is decoded with m_xor_key[i].
    /// </summary>
    private int[] m_value;
    private int[] m_xor_key;
    /// <summary>
    /// Slot that GetValue decodes; it stays within 0 to 2 because SetValue wraps it.
    /// </summary>
    private int m_index;

    /// <summary>
    /// All-zero slots and keys decode to 0, so a new instance reads as 0 until SetValue runs.
    /// </summary>
    public TssSdtInt(){
        m_value = new int[3];
        m_xor_key = new int[3];
        m_index = 0;

        for (int i = 0; i < 3; i++) {
            m_value[i] = 0;
            m_xor_key[i] = 0;
        }
    }

    /// <summary>
    /// Undoes the mask on the current slot: a stored 6 with key 3 gives 6 ^ 3 = 5.
    /// </summary>
    private int GetValue() {
        int index = m_index;
        int ret = m_value[index];
        ret ^= m_xor_key[index];
        return ret;
    }

    /// <summary>
    /// Writes the slot after the current one, wrapping 2 back to 0, and moves m_index only after
    /// both arrays hold the new pair, so until the last step GetValue still decodes the old
    /// complete pair. For example, v = 5 with key 3 stores 6.
    /// </summary>
    private void SetValue(int v) {
        int new_v = v;

        int new_xor_key = TssSdtDataTypeFactory.GetIntXORKey();
        int newIndex = m_index + 1;
     
        if (newIndex >= 3) {
            newIndex = 0;
        }
     
        new_v ^= new_xor_key;
     
        m_value[newIndex] = new_v;
        m_xor_key[newIndex] = new_xor_key;
        m_index = newIndex;
	}

    /// <summary>
    /// Uses the inherited reference equality, while GetHashCode and the operators use the decoded
    /// number.
    /// </summary>
    public override bool Equals (object obj)
    {
        return base.Equals (obj);
    }
	
    public override int GetHashCode ()
    {
        return GetValue ().GetHashCode ();
    }
    
    public override string ToString ()
    {
        return string.Format ("{0}", GetValue());
    }

	/// <summary>
	/// Object.Equals does the null tests because writing a == null here would call this same
	/// operator again. A null side counts as 0, so null == an instance holding 0 is true.
	/// </summary>
	public static bool operator ==(TssSdtInt a, TssSdtInt b) {
        if (Object.Equals(a, null) && Object.Equals(b, null))
        {
            return true;
        }
        if (Object.Equals(a, null))
        {
            return (0 == b.GetValue());
        }
        if (Object.Equals(b, null))
        {
            return (a.GetValue() == 0);
        }
		return (a.GetValue() == b.GetValue());
	}

	public static bool operator ==(TssSdtInt a, int b) {
        if (Object.Equals(a, null))
        {
            return (0 == b);
        }
        return (a.GetValue() == b);
    }

    public static bool operator ==(int a, TssSdtInt b) {
        if (Object.Equals(b, null))
        {
            return (a == 0);
        }
		return (a == b.GetValue());
	}
		
    /// <summary>
    /// Mirrors == case by case, with null read as 0.
    /// </summary>
    public static bool operator !=(TssSdtInt a, TssSdtInt b) {
        if (Object.Equals(a, null) && Object.Equals(b, null))
        {
            return false;
        }
        if (Object.Equals(a, null))
        {
            return !(0 == b.GetValue());
        }
        if (Object.Equals(b, null))
        {
            return !(a.GetValue() == 0);
        }
        return !(a.GetValue() == b.GetValue());
    }

    public static bool operator !=(TssSdtInt a, int b) {
        if (Object.Equals(a, null))
        {
            return !(0 == b);
        }
        return !(a.GetValue() == b);
    }

    public static bool operator !=(int a, TssSdtInt b) {
        if (Object.Equals(b, null))
        {
            return !(a == 0);
        }
        return !(a == b.GetValue());
    }

    /// <summary>
    /// Same null-as-0 rule: null &lt;= an instance holding -3 is false, since 0 &lt;= -3 fails.
    /// </summary>
    public static bool operator <=(TssSdtInt a, TssSdtInt b)
    {
        if (Object.Equals(a, null) && Object.Equals(b, null))
        {
            return true;
        }
        if (Object.Equals(a, null))
        {
            return (0 <= b.GetValue());
        }
        if (Object.Equals(b, null))
        {
            return (a.GetValue() <= 0);
        }
        return (a.GetValue() <= b.GetValue());
    }

    public static bool operator <=(TssSdtInt a, int b)
    {
        if (Object.Equals(a, null))
        {
            return (0 <= b);
        }
        return (a.GetValue() <= b);
    }

    public static bool operator <=(int a, TssSdtInt b)
    {
        if (Object.Equals(b, null))
        {
            return (a <= 0);
        }
        return (a <= b.GetValue());
    }

    public static bool operator >=(TssSdtInt a, TssSdtInt b)
    {
        if (Object.Equals(a, null) && Object.Equals(b, null))
        {
            return true;
        }
        if (Object.Equals(a, null))
        {
            return (0 >= b.GetValue());
        }
        if (Object.Equals(b, null))
        {
            return (a.GetValue() >= 0);
        }
        return (a.GetValue() >= b.GetValue());
    }

    public static bool operator >=(TssSdtInt a, int b)
    {
        if (Object.Equals(a, null))
        {
            return (0 >= b);
        }
        return (a.GetValue() >= b);
    }

    public static bool operator >=(int a, TssSdtInt b)
    {
        if (Object.Equals(b, null))
        {
            return (a >= 0);
        }
        return (a >= b.GetValue());
    }

    /// <summary>
    /// Two nulls compare as 0 against 0, so &gt; and &lt; give false while &lt;= and &gt;= give
    /// true.
    /// </summary>
    public static bool operator >(TssSdtInt a, TssSdtInt b)
    {
        if (Object.Equals(a, null) && Object.Equals(b, null))
        {
            return false;
        }
        if (Object.Equals(a, null))
        {
            return (0 > b.GetValue());
        }
        if (Object.Equals(b, null))
        {
            return (a.GetValue() > 0);
        }
        return (a.GetValue() > b.GetValue());
    }

    public static bool operator >(TssSdtInt a, int b)
    {
        if (Object.Equals(a, null))
        {
            return (0 > b);
        }
        return (a.GetValue() > b);
    }

    public static bool operator >(int a, TssSdtInt b)
    {
        if (Object.Equals(b, null))
        {
            return (a > 0);
        }
        return (a > b.GetValue());
    }

    public static bool operator <(TssSdtInt a, TssSdtInt b)
    {
        if (Object.Equals(a, null) && Object.Equals(b, null))
        {
            return false;
        }
        if (Object.Equals(a, null))
        {
            return (0 < b.GetValue());
        }
        if (Object.Equals(b, null))
        {
            return (a.GetValue() < 0);
        }
        return (a.GetValue() < b.GetValue());
    }

    public static bool operator <(TssSdtInt a, int b)
    {
        if (Object.Equals(a, null))
        {
            return (0 < b);
        }
        return (a.GetValue() < b);
    }

    public static bool operator <(int a, TssSdtInt b)
    {
        if (Object.Equals(b, null))
        {
            return (a < 0);
        }
        return (a < b.GetValue());
    }

    /// <summary>
    /// Returns a new instance instead of changing v, so other references to v keep the old number;
    /// a null operand counts as 0 and yields 1. Without overflow checking, int.MaxValue wraps to
    /// int.MinValue.
    /// </summary>
    public static TssSdtInt operator ++(TssSdtInt v)
    {
        TssSdtInt tmp = new TssSdtInt();
        if (Object.Equals(v, null))
        {
            int newValue = 0;
            newValue++;
            tmp.SetValue(newValue);
        }
        else
        {
            int newValue = v.GetValue();
            newValue++;
            tmp.SetValue(newValue);
        }
        return tmp;
    }

    /// <summary>
    /// Like ++, builds a new instance; a null operand yields -1.
    /// </summary>
    public static TssSdtInt operator --(TssSdtInt v)
    {
        TssSdtInt tmp = new TssSdtInt();
        if (Object.Equals(v, null))
        {
            int newValue = 0;
            newValue--;
            tmp.SetValue(newValue);
        }
        else
        {
            int newValue = v.GetValue();
            newValue--;
            tmp.SetValue(newValue);
        }
        return tmp;
    }

    public static implicit operator int(TssSdtInt v)
    {
        // This resolves to the TssSdtInt-to-TssSdtInt ==, which is also true for an instance
        // holding 0; both paths return 0 then.
        if (v == null)
        {
            return 0;
        }
        return v.GetValue();
    }

    /// <summary>
    /// Each conversion from int builds a new instance and masks the number with the key from a new
    /// call to GetIntXORKey.
    /// </summary>
    public static implicit operator TssSdtInt(int v)
    {
        TssSdtInt tmp = new TssSdtInt();
        tmp.SetValue((int)v);
        return tmp; 
    }
};
