/*
 * Alarm record query fields. Unlike the record request, it neither pages nor sorts, and every
 * field is a non-nullable value type.
 */
using System;
using Zalvotia.Ics.TunnelGas.Enums;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelGas.Records.Dtos
{
    [Serializable]
    public class TunnelGasAlarmRecordRequestDto
    {
        public Guid AreaId { get; set; }

        public Guid NodeId { get; set; }

        public Guid TypeId { get; set; }

        public TunnelGasAlarmType AlarmType { get; set; }

        public DateTime RecordTime { get; set; }
    }
}
