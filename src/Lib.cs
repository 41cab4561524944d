/*
 * Static test logs an asterisk line to the Unity console.
 */
using System;
using UnityEngine;

[Serializable]
public class Lib : MonoBehaviour
{
    public static void test()
    {
        Debug.Log("******************************");
    }

    public virtual void Main()
    {
    }
}
