/*
 * Empty ABP module with no dependencies or service setup of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TunnelGas;

public class TunnelGasDomainSharedModule : AbpModule
{

}
