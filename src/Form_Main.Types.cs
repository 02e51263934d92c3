/*
 * Declares the main form's grid column and BACnet object numbering, plus plain data holders for
 * Modbus devices, their commands and BACnet object mappings.
 */
using System;
using System.Windows.Forms;

namespace GW_249xM_Utility
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Values run from 0 through 7 in grid column order, so Delete_ICON is column 7.
        /// </summary>
        public enum MB_GridViewColIndex
        {
            Modbus_Name=0,Modbus_ID,Modbus_IP,
            Coil_Output,Input_Status,
            Input_Register,Holding_Register,
            Delete_ICON
        };

        /// <summary>
        /// Numbering starts at 1, so BACnet_AI is 1 and BACnet_MV is 9, matching the ObjectType
        /// codes in BACnetObjectInfo.
        /// </summary>
        public enum BACnetGridViewObject
        {
            BACnet_AI = 1, 
            BACnet_AO, 
            BACnet_AV,
            BACnet_BI, 
            BACnet_BO, 
            BACnet_BV, 
            BACnet_MI, 
            BACnet_MO, 
            BACnet_MV 
        };

        public class MBCommandInfo
        {
            public int FCIndex=0;
            public int StartAddress=0;
            public int Length=0;
        }

        public class MBDeviceInfo
        {
            public int ModbusID=0;
            public String ModbusName;
            public String ModbusIP;

            public int TotalCommands = 0;
            /// <summary>
            /// Stays null until an array is assigned; TotalCommands is a separate field that is not
            /// derived from it.
            /// </summary>
            public MBCommandInfo[] MBCommands;

            public String FCShortName1;
            public String FCShortName2;
            public String FCShortName3;
            public String FCShortName4;
        }
        public class BACnetObjectInfo
        {
            public int ObjectType = 0;  //1=AI,2=AO,3=AV, 4=BI,5=BO,6=BV, 7=MI,8=MO,9=MV
            public int ObjectIndex = 0;
            public int MBRegType = 0;
            public int MBRegAddress = 0;
            public int ValueFormat = 0;
        }
    }
}
