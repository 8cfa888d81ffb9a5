/*
 * Severity of a stored alarm, from Warning up to Alarm.
 */
namespace Zalvotia.Ics.TunnelGas.Enums;

public enum TunnelGasAlarmLevel
{
    Warning = 1,
    Alarm = 2
}
