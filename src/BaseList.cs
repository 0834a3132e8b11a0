/*
 * Generic list filled in pages. Each AddList call writes a block of items at a start offset,
 * overwriting slots that already hold an item and appending the rest. It then trims the list when
 * the reported total has shrunk and records the start, step and total of that page.
 */
using System.Collections.Generic;
using UnityEngine;

public class BaseList<T>
{
    public int m_nStartIndex;
    public int m_nStepNum;
    public int m_nLastTotalNum;
    public List<T> m_List = new List<T>();

    public BaseList()
    {
        reset();
    }

 
    public void reset()
    {
        this.m_nStartIndex = 0;
        this.m_nStepNum = 0;
        this.m_nLastTotalNum = 0;
        this.m_List.Clear();
    }

    public void setpara(int start, int setp, int total)
    {
        this.m_nStartIndex = start;
        this.m_nStepNum = setp;
        this.m_nLastTotalNum = total;
    }

    /// <summary>
    /// lis must hold at least step items, and start should not exceed the current count so that
    /// appended items land at index i. For example, with 5 items, start 4 and step 3, index 4 is
    /// overwritten and indices 5 and 6 are appended.
    /// </summary>
    public virtual void AddList(List<T> lis, int start, int step, int total)
    {
        for (int i = start; i < start + step; i++)
        {
            if (FindByIndex(i) != null)
            {
                Update(i, lis[i - start]);
            }
            else
            {
                Add(lis[i - start]);
            }
        }
        // ClearDifferent must run before setpara because it compares against the total stored by
        // the previous call.
        ClearDifferent(start, step, total);
        setpara(start, step, total);
    }


    /// <summary>
    /// With a previous total of 20 and a new total of 12, items are removed from index 12 until 12
    /// remain. If the total grew or stayed the same, nothing is removed.
    /// </summary>
    public virtual void ClearDifferent(int start, int step, int total)
    {
        if (this.m_nLastTotalNum > total)
        {
            while (m_List.Count > total)
            {
                m_List.RemoveAt(total);
            }
        }
        
    }

    /// <summary>
    /// An out-of-range index, negative ones included, gives default(T) instead of throwing.
    /// </summary>
    public virtual T FindByIndex(int index)
    {
        if (index >= m_List.Count || index < 0)
        {
            return default(T);
        }
        return m_List[index];
    }

    public virtual void Add(T t)
    {
        m_List.Add(t);
    }

    public virtual void Update(int index, T t)
    {
        m_List[index] = t;
    }

    public virtual void Delete(int index)
    {
        m_List.RemoveAt(index);
    }
}
