/*
 * Unity component holding a start and end month-and-day as public fields, with no behaviour of its
 * own.
 */
using UnityEngine;

public class DateHide : MonoBehaviour {
    public int MonthStart;
    public int DayStart;
    public int MonthEnd;
    public int DayEnd;
}
