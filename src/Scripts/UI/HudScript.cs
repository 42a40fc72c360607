/*
 * Registers the HUD as the static Instance and lets callers hide its GameObject.
 */
using UnityEngine;

public class HudScript : MonoBehaviour
{
    public static HudScript Instance;

    void Awake()
    {
        Instance = this;
    }

    public void HudDeactivated()
    {
        gameObject.SetActive(false);
    }
}
