/*
 * Contracts module that depends on the shared domain, ABP application contracts and authorization
 * modules. ABP initializes those modules first, and this class adds no setup.
 */
using Zalvotia.Ics.TunnelGas.Permissions;
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TunnelGas;

[DependsOn(
    typeof(TunnelGasDomainSharedModule),
    typeof(AbpDddApplicationContractsModule),
    typeof(AbpAuthorizationModule)
)]
public class TunnelGasApplicationContractsModule : AbpModule
{

}
