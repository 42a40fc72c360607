/*
 * Requests Android permissions with both the allow and the deny callback set to
 * APIScript.Instance.PermissionDone, so that method runs either way. CheckOurMarketingUser reports
 * whether external-storage writing is already granted.
 */
using UnityEngine;

public class PhoenixAndroidPermission : MonoBehaviour
{
    public static PhoenixAndroidPermission Instance;

    void Awake()
    {
        Instance = this;
    }

    public void RequestPermission(AndroidPermission permission)
    {
        UniAndroidPermission.RequestPermission(permission, APIScript.Instance.PermissionDone, APIScript.Instance.PermissionDone);
    }

    public bool CheckOurMarketingUser()
    {
        return UniAndroidPermission.IsPermitted(AndroidPermission.WRITE_EXTERNAL_STORAGE);
    }
}
