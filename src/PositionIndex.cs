using UnityEngine;

/// <summary>
/// Position enum whose underlying int EnumExtend.Int gives.
/// </summary>
public enum PositionIndex
{
}
