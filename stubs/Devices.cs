// Stand-ins for hardware and protocols that cannot be had here: the USB licence dongle, which
// always refuses, and the Modbus TCP server, for which no served package exists.
using System;

namespace AutoScale.Business.Device
{
    public class EncryptDogMtd
    {
        /// <summary>
        /// Checks the licence dongle. There is none here, so the check always fails.
        /// </summary>
        public void AppEncryptDogCheck()
        {
            throw new InvalidOperationException("Licence dongle not found.");
        }
    }
}

namespace AutoScale.Business
{
    public class ModbusServer
    {
        public static void StartModbusTcpServer(int port)
        {
            throw new NotSupportedException("The Modbus TCP server is not part of this build.");
        }
    }
}
