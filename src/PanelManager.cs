/*
 * Assigns NGUI UIPanel depths to game panels by layer. Each DeepLevel owns a band of 10000 depth
 * values. Add finds the last listed panel in or below the band and stacks the new panel just above
 * it. It then inserts the panel into m_GameObjectList next to that entry. The Remove and
 * FindGameObject overloads look panels up by reported depth or by name, then destroy them
 * immediately.
 */
using UnityEngine;
using System.Collections;

public class PanelManager : MonoBehaviour
{
    // 游戏层管理面板
    public struct DeepthInfo
    {
        public int index;
        public int deepth;
        public string name;
        public DeepthInfo(int index, int deepth, string name = "")
        {
            this.index = index;
            this.deepth = deepth;
            this.name = name;
        }
    }
    /// <summary>
    /// All entries must be GameObjects that carry a UIPanel, because GetDeepinfoByIndex casts each
    /// one and reads its panel.
    /// </summary>
    public ArrayList m_GameObjectList = new ArrayList();//游戏物体枚举
    /// <summary>
    /// Returns the PanelManager already on the object, or adds a new one.
    /// </summary>
    public static PanelManager GetInstance(GameObject gameobiect)
    {
        PanelManager _PanelManager = gameobiect.GetComponent<PanelManager>();
        if (_PanelManager != null)
        {
            return _PanelManager as PanelManager;
        }
        return gameobiect.AddComponent<PanelManager>();
    }
    public int GetBaseDeepth(DeepLevel dp)
    {
        // For example, level 2 maps to 20000, so that level's band runs from 20000 to 29999.
        return (int)dp * 10000;
    }
    /// <summary>
    /// 得到index以最大的深度值
    /// </summary>
    /// <param name="dp"></param>
    /// <returns></returns>
    public DeepthInfo FindMaxDeepinfo(DeepLevel dp)
    {
        int baseDeepth0 = GetBaseDeepth(dp);
        // Adding one to the enum gives the next level's base, which is the band's exclusive upper
        // limit.
        int baseDeepth1 = GetBaseDeepth(dp + 1);
        DeepthInfo deepthInfo = new DeepthInfo(0, baseDeepth0, string.Empty);
        // The scan runs from the end and skips entries above the band. Say an entry has panel
        // depth 10005 and dp's base is 10000. It reports 10006, so the result is index i with
        // depth 10007. If the list is empty, or every entry is above the band, the result stays
        // index 0 at the base depth.
        for (int i = m_GameObjectList.Count - 1; i >= 0; --i)
        {
            DeepthInfo temp = GetDeepinfoByIndex(i);
            if (temp.deepth >= baseDeepth0 && temp.deepth < baseDeepth1)
            {
                deepthInfo.index = i;
                deepthInfo.deepth = temp.deepth + 1;
                break;
            }
            else if (temp.deepth < baseDeepth0)
            {
                deepthInfo.index = i;
                deepthInfo.deepth = baseDeepth0;
                break;
            }
        }
        return deepthInfo;
    }
    /// <summary>
    /// 根据Index获取深度信息
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public DeepthInfo GetDeepinfoByIndex(int index)
    {
        GameObject go=m_GameObjectList[index] as GameObject;
        string name=go.name;
        // The reported depth is the panel depth plus one. Callers comparing depths must allow for
        // that offset.
        int deepth=go.GetComponent<UIPanel>().depth + 1;
        return new DeepthInfo(index, deepth, name);
    }
    public void Add(GameObject o, DeepLevel dp, string name = "")
    {              
        DeepthInfo info = FindMaxDeepinfo(dp);   
        o.GetComponent<UIPanel>().depth = info.deepth;           
        o.name = name;                                          //当前对象的名称
        // Insert places the new panel just after the entry the scan found, or at the front when
        // none was found, shifting the entries after it up by one.
        int insertIndex = info.index;
        // With the 10007 example, entry i reports 10006, which is less than 10007, so the panel
        // goes after it. When every entry sits above the band, entry 0 is not below the base, so
        // the panel goes first.
        if (insertIndex < m_GameObjectList.Count && GetDeepinfoByIndex(insertIndex).deepth < info.deepth)
        {
            insertIndex++;
        }
        m_GameObjectList.Insert(insertIndex, o);                 //Index集合 当时赋值
    }
    public void Remove(int deepth)
    {
        // The match uses the reported depth, which is the panel depth plus one.
        GameObject o = FindGameObject(deepth);
        if (o)
        {
            m_GameObjectList.Remove(o);
            DestroyImmediate(o);
        }
    }
    public void Remove(System.String name)
    {
        GameObject o = FindGameObject(name);
        if (o)
        {
            m_GameObjectList.Remove(o);
            DestroyImmediate(o);
        }
    }
    public  void Remove(GameObject o)
    {
        // The object is destroyed even if it was not in the list.
        m_GameObjectList.Remove(o);
        DestroyImmediate(o);
        
    }
    public  GameObject FindGameObject(int deepth)
    {
        GameObject go = null;
        // There is no break, so when several panels match, the last one in the list is returned.
        for (int i = 0; i < m_GameObjectList.Count; ++i)
        {
            DeepthInfo info = GetDeepinfoByIndex(i);
            if (info.deepth == deepth)
            {
                go = m_GameObjectList[i] as GameObject;
            }
        }
        return go;
    }
    public  GameObject FindGameObject(System.String name)
    {
        GameObject go = null;
        for (int i = 0; i < m_GameObjectList.Count; ++i)
        {
            DeepthInfo info = GetDeepinfoByIndex(i);
            if (info.name == name)
            {
                go = m_GameObjectList[i] as GameObject;
            }
        }
        return go;
    }
}
