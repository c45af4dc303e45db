// Stand-in for the NativeDialogs plug-in (the device's native message box): prints the box and
// answers with its first button, the only one that the game offers.
using System;
using UnityEngine;

public class NativeDialogs
{
    public static NativeDialogs Instance { get; } = new NativeDialogs();

    public void ShowMessageBox(string title, string message, string[] buttons, bool cancelable, Action<string> onButton)
    {
        Debug.Log("MessageBox " + title + ": " + message + " [" + string.Join(", ", buttons) + "]");
        onButton(buttons[0]);
    }
}
