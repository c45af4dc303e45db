// Stand-in for the UniAndroidPermission plug-in (Android's runtime permission prompt). The prompt
// is an object named PermissionDialog; the player answers with its Allow() or Deny().
using System;
using UnityEngine;

public enum AndroidPermission
{
    WRITE_EXTERNAL_STORAGE
}

public static class UniAndroidPermission
{
    public static void RequestPremission(AndroidPermission permission, Action onAllow = null, Action onDeny = null)
    {
        var dialog = new GameObject("PermissionDialog").AddComponent<PermissionDialog>();
        dialog.permission = "android.permission." + permission;
        dialog.onAllow = onAllow;
        dialog.onDeny = onDeny;
        Debug.Log("PermissionDialog " + dialog.permission + " [Allow, Deny]");
    }
}

public class PermissionDialog : MonoBehaviour
{
    internal string permission;
    internal Action onAllow, onDeny;

    /// <summary>Grants the permission on the device.</summary>
    public void Allow()
    {
        AndroidDevice.permissions.Add(permission);
        Destroy(gameObject);
        onAllow?.Invoke();
    }

    public void Deny()
    {
        Destroy(gameObject);
        onDeny?.Invoke();
    }
}
