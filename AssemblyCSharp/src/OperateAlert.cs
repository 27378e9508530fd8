/*
 * Shared alert object whose show only writes the text to the Unity log.
 */
using UnityEngine;

public class OperateAlert
{
    private static OperateAlert instance = new OperateAlert();

    public static OperateAlert getInstance()
    {
        return instance;
    }

    public void show(string text)
    {
        Debug.Log(text);
    }
}
