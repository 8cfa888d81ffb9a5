/*
 * Holds the permission names as string constants, with one nested class per feature. Each name is
 * built by concatenating onto GroupName or the feature's Default, so every name carries the group
 * prefix.
 */
namespace Zalvotia.Ics.TunnelGas.Permissions;

public class TunnelGasPermissions
{
    public const string GroupName = "TunnelGas";

    /// <summary>
    /// Gathers every public constant from this class and its nested classes by reflection. The
    /// result therefore includes GroupName itself, and any const added to a nested class appears
    /// without editing this method.
    /// </summary>
    public static string[] GetAll()
    {
        return Volo.Abp.Reflection.ReflectionHelper.GetPublicConstantsRecursively(typeof(TunnelGasPermissions));
    }


    public class Home
    {
        public const string Default = GroupName + ".Home";
    }

    /// <summary>
    /// 隧道检测站管理系统
    /// </summary>
    public class TunnelGasArea
    {
        /// <summary>
        /// Child names extend the parent: Create becomes "TunnelGas.TunnelGasArea" plus ".Create",
        /// which gives "TunnelGas.TunnelGasArea.Create".
        /// </summary>
        public const string Default = GroupName + ".TunnelGasArea";
        public const string Update = Default + ".Update";
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }

    /// <summary>
    /// 隧道检测站节点管理系统
    /// </summary>
    public class TunnelGasAreaNode
    {
        public const string Default = GroupName + ".TunnelGasAreaNode";
        public const string Update = Default + ".Update";
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }

    /// <summary>
    /// 隧道检测站记录管理系统
    /// </summary>
    public class TunnelGasRecord
    {
        public const string Default = GroupName + ".TunnelGasRecord";
    }
    
    /// <summary>
    /// 隧道检测站节点类型管理系统
    /// </summary>
    public class TunnelGasNodeType
    {
        public const string Default = GroupName + ".TunnelGasNodeType";
        public const string Update = Default + ".Update";
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }

    /// <summary>
    /// 隧道检测站报警记录管理系统
    /// </summary>
    public class TunnelGasAlarmRecord
    {
        public const string Default = GroupName + ".TunnelGasAlarmRecord";

        /// <summary>
        /// Gives "TunnelGas.TunnelGasAlarmRecord.Close", the only child name under alarm records.
        /// </summary>
        public const string Close = Default + ".Close";
    }
}
