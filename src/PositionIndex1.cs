using UnityEngine;

/// <summary>
/// Position enum whose underlying int EnumExtend.Int1 gives.
/// </summary>
public enum PositionIndex1
{
}
