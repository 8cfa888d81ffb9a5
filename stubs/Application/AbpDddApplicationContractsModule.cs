// Stand-in for the module of the ABP package Volo.Abp.Ddd.Application.Contracts.
using Volo.Abp.Modularity;

namespace Volo.Abp.Application;

public class AbpDddApplicationContractsModule : AbpModule
{
}
