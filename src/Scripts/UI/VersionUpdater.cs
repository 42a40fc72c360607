/*
 * Shows the update panel when the current platform's store version is newer than
 * Application.version. The close button is added unless the hard flag is "1".
 */
using System;
using UnityEngine;

public class VersionUpdater : MonoBehaviour
{
    public static VersionUpdater Instance;
    public GameObject UpdatePanel;
    public GameObject CloseButton;

    void Awake()
    {
        Instance = this;
    }

    public void CheckUpdateAvailable()
    {
        string storeVersion = PlayerManagment.VersionAndroid;
        string hard = PlayerManagment.HardAndroid;
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            storeVersion = PlayerManagment.VersioniOS;
            hard = PlayerManagment.HardiOS;
        }
        // System.Version compares numerically, so "1.10" counts as newer than "1.9". A null or
        // malformed version throws.
        if (new Version(storeVersion) > new Version(Application.version))
        {
            UpdatePanel.SetActive(true);
            if (hard != "1")
                CloseButton.SetActive(true);
        }
    }
}
