/*
 * Extends PlainDoor with two public timer fields and two fixed durations.
 */
using UnityEngine;

public class AutoOpenDoor : PlainDoor
{
    private const float CloseDelay = 10f;
    public float ClosedTimer;
    public float CooldownTimer;
    public const float CooldownDuration = 30f;
}
