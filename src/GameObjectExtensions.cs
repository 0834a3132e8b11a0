/*
 * Extension methods that find the MonoBehaviour components of a GameObject, or of it and its
 * children, whose type implements interface T. The single-result methods call the array methods
 * and take the first match. If T is not an interface, every method throws SystemException.
 */
using System;
using System.Linq;
using UnityEngine;

public static class GameObjectExtensions {

    public static T[] GetInterfaces<T>(this GameObject gObj)
    {
     
        if(!typeof(T).IsInterface)
           throw new SystemException("Specified type is not an interface!");
     
        var mObjs = gObj.GetComponents<MonoBehaviour>();
     
        // GetInterfaces lists every interface of the type, inherited ones too. The cast goes
        // through object because T is unconstrained.
        return (from a in mObjs where a.GetType().GetInterfaces().Any(k => k == typeof(T)) select (T)(object)a).ToArray();
    }
 
    public static T GetInterface<T>(this GameObject gObj)
    {
        if (!typeof(T).IsInterface)
            throw new SystemException("Specified type is not an interface!");
 
        // Gives null when nothing matches, since T is an interface type.
        return gObj.GetInterfaces<T>().FirstOrDefault();
    }
	
    public static T GetInterfaceInChildren<T>(this GameObject gObj)
    {
        if (!typeof(T).IsInterface)
            throw new SystemException("Specified type is not an interface!");
 
        return gObj.GetInterfacesInChildren<T>().FirstOrDefault();
    }
 
    public static T[] GetInterfacesInChildren<T>(this GameObject gObj)
    {
        if (!typeof(T).IsInterface)
            throw new SystemException("Specified type is not an interface!");
 
        var mObjs = gObj.GetComponentsInChildren<MonoBehaviour>();
     
        return (from a in mObjs where a.GetType().GetInterfaces().Any(k => k == typeof(T)) select (T)(object)a).ToArray();
    }
}
