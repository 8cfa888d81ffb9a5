/*
 * Read-only record service using TunnelGasRecordRequestDto for listing. It adds a current list and
 * a per-area report whose entries hold a node, its thresholds and time-value data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Ics.TunnelGas.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TunnelGas.Records;

public interface ITunnelGasRecordAppService :
    IReadOnlyAppService<TunnelGasRecordDto, Guid, TunnelGasRecordRequestDto>,
    IReadOnlyAppService<TunnelGasRecordDto, TunnelGasRecordDto, Guid, TunnelGasRecordRequestDto>
{
    Task<ListResultDto<TunnelGasRecordDto>> GetCurrentListAsync();

    Task<List<TunnelGasRecordReportDto>> GetReportListAsync(Guid areaId);
}
