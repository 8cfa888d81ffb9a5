/*
 * Plain serializable data holder for an area id, name, device number, node number and remark.
 */
using System;

namespace Zalvotia.Ics.TunnelGas.Clients.Dtos
{
    [Serializable]
    public class CreateUpdateTunnelGasAreaNodeDto
    {
        public Guid AreaId { get; set; }

        public string Name { get; set; }
        public string DeviceNo { get; set; }
        /// <summary>
        /// Being an int, Node reads 0 when never assigned.
        /// </summary>
        public int Node { get; set; }
        public string Remark { get; set; }
    }
}
