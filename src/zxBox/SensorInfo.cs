/*
 * Plain data holders for measurement: a state enum, unit codes, a device's serial, address,
 * channel count and sensor table, and serial-port settings with defaults.
 */
using System;
using System.Data;

namespace zxBox
{
    //测量状态
    public enum MeasureState
    {
        MEASURE_IDLE,
        MEASURE_START,
        MEASURE_DOING,
        MEASURE_STOP,
        MEASURE_COMPLETE
    }

    //物理量单位，与 mKindexStr、mKunitStr 的下标对应
    public enum SensorUnit
    {
        SENSOR_UNIT_MPA = 0,
        SENSOR_UNIT_KN_5 = 1,
        SENSOR_UNIT_KN_4 = 2,
        /// <summary>
        /// No member has the value 3, so these values are indexes rather than positions in this
        /// list.
        /// </summary>
        SENSOR_UNIT_UE = 4,
        SENSOR_UNIT_MM = 5
    }

    //采集器及其传感器
    public class SensorInfo
    {
        public string boxSn;
        public string boxAddress;
        public string boxNumber;
        /// <summary>
        /// Not set by the constructor; it stays null until assigned.
        /// </summary>
        public DataTable sensorDt;

        public SensorInfo(string boxSn, string boxAddress, string boxNumber)
        {
            this.boxSn = boxSn;
            this.boxAddress = boxAddress;
            this.boxNumber = boxNumber;
        }
    }

    //串口参数
    public class UartParams
    {
        public string comName;
        /// <summary>
        /// Defaults apply until changed after construction: 19200 baud, timeout 3000 and retry 0.
        /// </summary>
        public int baudrate = 19200;
        public int timeout = 3000;
        public int retry = 0;

        public UartParams(string comName)
        {
            this.comName = comName;
        }
    }
}
