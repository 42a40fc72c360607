// Stand-in for the phone's local notifications: prints the reminders it is asked to cancel or schedule.
using System;

public static class LocalNotification
{
    public static void CancelAll()
    {
        Console.WriteLine("reminders cancelled");
    }

    public static void Schedule(string message, DateTime fireTime, TimeSpan repeatInterval)
    {
        Console.WriteLine("reminder \"" + message + "\" set for " + fireTime.ToString("yyyy-MM-dd HH:mm") + ", every " + repeatInterval.TotalDays + " days");
    }
}
