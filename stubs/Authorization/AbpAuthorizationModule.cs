// Stand-in for the module of the ABP package Volo.Abp.Authorization. ABP's conventional registration
// of this module's assembly registers the permission definition manager.
using Volo.Abp.Modularity;

namespace Volo.Abp.Authorization;

public class AbpAuthorizationModule : AbpModule
{
}
