/*
 * Read-only alarm record service with paging and sorting. It adds a count query and CloseAsync,
 * which takes a record ID and closing details and returns a record DTO.
 */
using System;
using Zalvotia.Ics.TunnelGas.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using System.Threading.Tasks;

namespace Zalvotia.Ics.TunnelGas.Records
{
    public interface ITunnelGasAlarmRecordAppService :
        IReadOnlyAppService< TunnelGasAlarmRecordDto, Guid, PagedAndSortedResultRequestDto>,
        IReadOnlyAppService<TunnelGasAlarmRecordDto, TunnelGasAlarmRecordDto, Guid, PagedAndSortedResultRequestDto>
    {
        Task<int> GetAlarmCountAsync();

        Task<TunnelGasAlarmRecordDto> CloseAsync(Guid id, CloseTunnelGasAlarmRecordDto input);
    }
}
