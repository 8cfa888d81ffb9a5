/*
 * Paged and sorted record query with optional start time, end time and area. Each is nullable, so
 * an omitted value stays null.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelGas.Records.Dtos
{
    [Serializable]
    public class TunnelGasRecordRequestDto : PagedAndSortedResultRequestDto
    {
        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        public Guid? AreaId { get; set; }
    }
}
