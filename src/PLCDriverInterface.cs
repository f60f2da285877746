/*
 * PLC access using S7.Net data types. After connecting, callers read a bit, number or string by
 * data block number and start byte, and the numeric reads also take a RegisterOrder.
 */
using DAS.Module.ReadWrite;
using S7.Net;

namespace TALTALOR.Common.Equipment
{
    public interface PLCDriverInterface
    {
        bool ConnectServer();

        void DisConnectServer();

        /// <summary>
        /// bitAdr defaults to 0, the first bit of the start byte.
        /// </summary>
        bool ReadBit(DataType dataType, int db, int startByteAdr, byte bitAdr = 0);

        int ReadInt(RegisterOrder order, DataType dataType, int db, int startByteAdr);

        double ReadDouble(RegisterOrder order, DataType dataType, int db, int startByteAdr);

        float ReadFloat(RegisterOrder order, DataType dataType, int db, int startByteAdr);

        string ReadString(DataType dataType, int db, int startByteAdr, int strCount);

        string ReadSensor(DataType dataType, int db, int startByteAdr, int strCount, string datatype);
    }
}
