using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.TunnelGas.Records.Dtos
{
    /// <summary>
    /// Input for closing an alarm record. It carries no record id; the id is passed separately to
    /// CloseAsync. ProblemReason is the only field marked nullable, so a close may omit the cause
    /// analysis.
    /// </summary>
    [Serializable]
    public class CloseTunnelGasAlarmRecordDto
    {
        /// <summary>
        /// 是否结案
        /// </summary>
        public bool IsClosed { get; set; }

        /// <summary>
        /// 结案时间
        /// </summary>
        public DateTime CloseTime { get; set; }

        /// <summary>
        /// 结案处理人ID
        /// </summary>
        public Guid CloserId { get; set; }

        /// <summary>
        /// 结案处理人姓名
        /// </summary>
        public string CloserName { get; set; }

        /// <summary>
        /// 导致问题原因分析
        /// </summary>
        public string? ProblemReason { get; set; }

        /// <summary>
        /// 采取的处理措施
        /// </summary>
        public string TreatmentMethod { get; set; }

        /// <summary>
        /// 处理结果
        /// </summary>
        public string ProcessingResults { get; set; }
    }
}
