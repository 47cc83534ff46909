/*
 * Extension methods that return each enum value's underlying int.
 */
using UnityEngine;
public static class EnumExtend
{
    public static int Int1(this PositionIndex1 i)
    {
        return (int)i;
    }
    public static int Int(this PositionIndex i)
    {
        return (int)i;
    }
}
