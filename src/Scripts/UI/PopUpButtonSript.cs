/*
 * Keeps one message per button condition in a shared static dictionary, and UpdateItem overwrites
 * any earlier entry.
 */
using System.Collections.Generic;
using UnityEngine;

public class PopUpButtonSript : MonoBehaviour
{
    public enum BtnCondition
    {
        CompleteImp,
        SuccessImp
    }

    public static Dictionary<BtnCondition, string> Messages = new Dictionary<BtnCondition, string>();

    public static void UpdateItem(BtnCondition condition, string message)
    {
        Messages[condition] = message;
    }
}
