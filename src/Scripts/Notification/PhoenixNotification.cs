/*
 * Clears pending notifications, then schedules the configured leave message for seven days ahead,
 * repeating every seven days.
 */
using System;
using UnityEngine;

public class PhoenixNotification : MonoBehaviour
{
    public static PhoenixNotification Instance;

    void Awake()
    {
        Instance = this;
    }

    public void SetWeeklyNotification()
    {
        LocalNotification.CancelAll();
        LocalNotification.Schedule(PlayerManagment.LocalNotiLeaveMsg, DateTime.Now.AddDays(7), TimeSpan.FromDays(7));
    }
}
