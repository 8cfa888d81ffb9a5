/*
 * Empty marker type that names the module's localization resource TunnelGas.
 */
using Volo.Abp.Localization;

namespace Zalvotia.Ics.TunnelGas.Localization;

[LocalizationResourceName("TunnelGas")]
public class TunnelGasResource
{

}
