/*
 * Holds a serializable pair of integer bounds; nothing keeps min at or below max.
 */
using System;

[Serializable]
public class IntRange
{
    public int min;
    public int max;
}
