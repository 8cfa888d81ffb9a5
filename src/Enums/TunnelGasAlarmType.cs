namespace Zalvotia.Ics.TunnelGas.Enums;

/// <summary>
/// 报警状态：1-Value &lt; MinValue，2-Value &gt; MaxValue1，3-Value &gt; MaxValue2
/// </summary>
public enum TunnelGasAlarmType
{
    BelowMinValue = 1,
    AboveMaxValue1 = 2,
    AboveMaxValue2 = 3
}
