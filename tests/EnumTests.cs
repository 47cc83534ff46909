using Xunit;

/// <summary>
/// EnumExtend gives the position enums' underlying ints.
/// </summary>
public class EnumTests
{
    [Fact]
    public void IntAndInt1GiveTheUnderlyingValue()
    {
        Assert.Equal(3, ((PositionIndex)3).Int());
        Assert.Equal(2, ((PositionIndex1)2).Int1());
    }
}
