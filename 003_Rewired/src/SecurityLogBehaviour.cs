/*
 * Holds security log records that pair a player byte id with one of three directions, alongside
 * bar colors and a flag for new entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class SecurityLogBehaviour : MonoBehaviour
{
    /// <summary>
    /// Selects a byte's high four bits, while PlayerMask selects its low four.
    /// </summary>
    public const byte ConsoleMask = 0xF0;
    public const byte PlayerMask = 0xF;
    public Color[] BarColors;
    public readonly List<LogRecord> LogEntries;
    public bool HasNew;

    public enum Direction
    {
        North,
        Southeast,
        Southwest
    }

    public struct LogRecord
    {
        public byte PlayerId;
        public Direction Location;

        public LogRecord(byte playerId, Direction location)
        {
            PlayerId = playerId;
            Location = location;
        }
    }

    public void LogPlayer(PlayerControl player, Direction direction) { }
}
