using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using FTD2XX_NET;
namespace Communications
{
    /// <summary>
    /// Class pour la gestion des communications avec le FTDI utilisant le ftd2xx.dll. 
    /// </summary>
    public class Communication_FTDI_I2C
    {
        /// <summary>
        /// Variable de déclaration et d'instanciation pour les constante 
        /// propre à la communication avec le FTDI
        /// </summary>
        // Status
        const int FT_OK = 0;
        const int FT_INVALID_HANDLE = 1;
        const int FT_DEVICE_NOT_FOUND = 2;
        const int FT_DEVICE_NOT_OPENED = 3;
        const int FT_IO_ERROR = 4;
        const int FT_INSUFFICIENT_RESOURCES = 5;
        const int FT_INVALID_PARAMETER = 6;
        const int FT_INVALID_BAUD_RATE = 7;
        const int FT_DEVICE_NOT_OPENED_FOR_ERASE = 8;
        const int FT_DEVICE_NOT_OPENED_FOR_WRITE = 9;
        const int FT_FAILED_TO_WRITE_DEVICE = 10;
        const int FT_EEPROM_READ_FAILED = 11;
        const int FT_EEPROM_WRITE_FAILED = 12;
        const int FT_EEPROM_NOT_PRESENT = 14;
        const int FT_EEPROM_NOT_PROGRAMMED = 15;
        const int FT_INVALID_ARGS = 16;
        const int FT_OTHER_ERROR = 17;

        // Flags
        const int FT_OPEN_BY_SERIAL_NUMBER = 1;
        const int FT_OPEN_BY_DESCRIPTION = 2;

        const uint FT_LIST_NUMBER_ONLY = 0x80000000;
        const uint FT_LIST_BY_INDEX = 0x40000000;
        const uint FT_LIST_ALL = 0x20000000;

        // Buffer size constants
        const int FT_In_Buffer_Size = 1024 * 1024;
        const int FT_In_Buffer_Index = FT_In_Buffer_Size - 1;
        const int FT_Out_Buffer_Size = 64 * 1024;
        const int FT_Out_Buffer_Index = FT_Out_Buffer_Size - 1;

        // Baud constants
        const int FT_BAUD_300 = 300;
        const int FT_BAUD_600 = 600;
        const int FT_BAUD_1200 = 1200;
        const int FT_BAUD_2400 = 2400;
        const int FT_BAUD_4800 = 4800;
        const int FT_BAUD_9600 = 9600;
        const int FT_BAUD_14400 = 14400;
        const int FT_BAUD_19200 = 19200;
        const int FT_BAUD_38400 = 38400;
        const int FT_BAUD_57600 = 57600;
        const int FT_BAUD_115200 = 115200;
        const int FT_BAUD_230400 = 230400;
        const int FT_BAUD_460800 = 460800;
        const int FT_BAUD_921600 = 921600;

        // Data bits constants
        const int FT_DATA_BITS_7 = 7;
        const int FT_DATA_BITS_8 = 8;

        // Stop bits constants
        const int FT_STOP_BITS_1 = 0;
        const int FT_STOP_BITS_2 = 2;

        // Parity constants
        const int FT_PARITY_NONE = 0;
        const int FT_PARITY_ODD = 1;
        const int FT_PARITY_EVEN = 2;
        const int FT_PARITY_MARK = 3;
        const int FT_PARITY_SPACE = 4;

        // Flow control constants
        const int FT_FLOW_NONE = 0x0000;
        const int FT_FLOW_RTS_CTS = 0x0100;
        const int FT_FLOW_DTR_DSR = 0x0200;
        const int FT_FLOW_XON_XOFF = 0x0400;

        // Modem status bits
        const int FT_MODEM_STATUS_CTS = 0x10;
        const int FT_MODEM_STATUS_DSR = 0x20;
        const int FT_MODEM_STATUS_RI = 0x40;
        const int FT_MODEM_STATUS_DCD = 0x80;

        // Purge constants
        const int FT_PURGE_RX = 1;
        const int FT_PURGE_TX = 2;

        // Bit modes
        const int FT_RESET_BITMODE = 0x00;
        const int FT_ASYNCHRONOUS_BIT_BANG = 0x01;
        const int FT_MPSSE = 0x02;
        const int FT_SYNCHRONOUS_BIT_BANG = 0x04;
        const int FT_MCU_HOST = 0x08;
        const int FT_OPTO_ISOLATE = 0x10;

        // RX event constants
        const int FT_EVENT_RXCHAR = 1;
        const int FT_EVENT_MODEM_STATUS = 2;

        // Windows Constants
        const int WAIT_ABANDONED = 0x00000080;
        const int WAIT_OBJECT_0 = 0x00000000;
        const int WAIT_TIMEOUT = 0x00000102;
        const uint INFINITE = 0xFFFFFFFF;

        // Shift out and in.
        const byte MSB_FALLING_EDGE_CLOCK_BYTE_IN = 0x24;
        const byte MSB_FALLING_EDGE_CLOCK_BYTE_OUT = 0x11;
        const byte MSB_RISING_EDGE_CLOCK_BIT_IN = 0x22;

        // FTD2XX structs for byte arrays
        [StructLayout(LayoutKind.Sequential), Serializable()]
            struct FT_PROGRAM_DATA
        {
            Int32 Signature1;
            Int32 Signature2;
            Int32 Version;
            Int16 VendorID;
            Int16 ProductID;
            Int32 Manufacturer;
            Int32 ManufacturerID;
            Int32 Description;
            Int32 SerialNumber;
            Int16 MaxPower;
            Int16 PnP;
            Int16 SelfPowered;
            Int16 RemoteWakeup;
            Byte Rev4;
            Byte IsoIn;
            Byte IsoOut;
            Byte PullDownEnable;
            Byte SerNumEnable;
            Byte USBVersionEnable;
            Int16 USBVersion;
            Byte Rev5;
            Byte IsoInA;
            Byte IsoInB;
            Byte IsoOutA;
            Byte IsoOutB;
            Byte PullDownEnable5;
            Byte SerNumEnable5;
            Byte USBVersionEnable5;
            Int16 USBVersion5;
            Byte AIsHighCurrent;
            Byte BIsHighCurrent;
            Byte IFAIsFifo;
            Byte IFAIsFifoTar;
            Byte IFAIsFastSer;
            Byte AIsVCP;
            Byte IFBIsFifo;
            Byte IFBIsFifoTar;
            Byte IFBIsFastSer;
            Byte BIsVCP;
        }

        byte value = 0;
        byte Es = 0xff;
            
        /// <summary>
        /// Déclaration des variable communes utiles
        /// </summary>
        Int32 FT_Status;                   // FT_Status
        Int32 FT_Device_Count;             // Nombre de périphérique détecté
        String FT_Serial_Number;           // Numéro de série du périphérique courent
        String FT_Description;             // Description du FTDI
        Int32 FT_Handle;                   // Handle de la libraire FTD2XX
        String FT_Type;                    // Type de périphérique
        String FT_VID_PID;                 // VID et PID du périphérique par défaut 0403/6010
        Int32 FT_Current_Baud;             // Current baud
        Byte  FT_Current_DataBits;        // Current data bits
        Byte  FT_Current_StopBits;        // Current stop bits
        Byte  FT_Current_Parity;          // Current parity
        Int32 FT_Current_FlowControl;      // Current flow control
        Byte  FT_Current_XOn_Char;        // Current XOn character
        Byte  FT_Current_XOff_Char;        // Current XOff character

        Int32 FT_ModemStatus;              // FT return code for Modem Status
        Int32 FT_RxQ_Bytes;                // Current rx bytes
        Int32 FT_TxQ_Bytes;                // Current tx bytes
        Int32 FT_EventStatus;              // FT event byte

        bool FT_Event_On = false;          // Flag to show event on/off  
        bool FT_Error_On = false;          // Flag to show error event on/off

        Byte FT_Event_Value = 0;           // Event character
        Byte FT_Error_Value = 0;           // Error Character

        Byte FT_Latency = 0;               // Latency timer

        FT_PROGRAM_DATA FT_EEPROM_DataBuffer; // EEPROM program data
        String FT_EEPROM_Manufacturer;
        String FT_EEPROM_ManufacturerID;
        String FT_EEPROM_Description;
        String FT_EEPROM_SerialNumber;

        String FT_UA_Size;

        // Variable pour la lecture et écriture
        Int32 dwNumInputBuffer = 0;
        Int32 dwNumBytesRead = 0;
        Byte[] OutputBuffer = new Byte[1024];
        Byte[] InputBuffer = new Byte[1024];
        Byte dwNumBytesToSend = 0;
        Int32 dwNumBytesSent = 0;

        // Buffers pour le read et le write
        Byte[] FT_In_Buffer = new Byte[FT_In_Buffer_Index];
        Byte[] FT_Out_Buffer  = new Byte[FT_Out_Buffer_Index];
        Byte[] FT_UA_Data = new Byte[0];
            
        #region Déclarations des fonction
        /// <summary>
        /// Déclaration des fonction externes utilisées par le ftd2xx.dll
        /// </summary>
        [DllImport("FTD2XX.DLL", EntryPoint = "FT_ListDevices", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_GetNumberOfDevices(ref Int32 lngNumberOfDevices, string pvArg2, Int32 lngFlags);
        [DllImport("FTD2XX.DLL", EntryPoint = "FT_ListDevices", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_GetDeviceString(Int32 lngDeviceIndex, string lpszDeviceString, Int32 lngFlags);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_GetDeviceInfo(Int32 lngHandle, ref Int32 lngFT_Type, ref Int32 lngID, string pucSerialNumber, string pucDescription, ref byte pvDummy);
        [DllImport("FTD2XX.DLL", EntryPoint = "FT_Open", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_OpenByIndex(Int32 DeviceNumber, ref Int32 lngHandle);
        [DllImport("FTD2XX.DLL", EntryPoint = "FT_OpenEx", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_OpenBySerialNumber(string SerialNumber, Int32 lngFlags, ref Int32 lngHandle);
        [DllImport("FTD2XX.DLL", EntryPoint = "FT_OpenEx", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_OpenByDescription(string Description, Int32 lngFlags, ref Int32 lngHandle);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_Close(Int32 lngHandle);
        [DllImport("FTD2XX.DLL", EntryPoint = "FT_Read", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_Read_String(Int32 lngHandle, string lpvBuffer, Int32 lngBufferSize, ref Int32 lngBytesReturned);
        [DllImport("FTD2XX.DLL", EntryPoint = "FT_Write", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_Write_String(Int32 lngHandle, string lpvBuffer, Int32 lngBufferSize, ref Int32 lngBytesWritten);
        [DllImport("FTD2XX.DLL", EntryPoint = "FT_Read", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_Read_Bytes(Int32 lngHandle, ref Byte lpvBuffer, Int32 lngBufferSize, ref Int32 lngBytesReturned);
        [DllImport("FTD2XX.DLL", EntryPoint = "FT_Write", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_Write_Bytes(Int32 lngHandle, ref Byte lpvBuffer, Int32 lngBufferSize, ref Int32 lngBytesWritten);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_SetBaudRate(Int32 lngHandle, Int32 lngBaudRate);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_SetDivisor(Int32 lngHandle, Int32 intDivisor);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_SetDataCharacteristics(Int32 lngHandle, Byte byWordLength, Byte byStopBits, Byte byParity);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_SetFlowControl(Int32 lngHandle, Int32 intFlowControl, Byte byXonChar, Byte byXoffChar);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_ResetDevice(Int32 lngHandle);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_SetDtr(Int32 lngHandle);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_ClrDtr(Int32 lngHandle);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_SetRts(Int32 lngHandle);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_ClrRts(Int32 lngHandle);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_GetModemStatus(Int32 lngHandle, ref Int32 lngModemStatus);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_SetChars(Int32 lngHandle, Byte byEventChar, Byte byEventCharEnabled, Byte byErrorChar, Byte byErrorCharEnabled);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_Purge(Int32 lngHandle, Int32 lngMask);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_SetTimeouts(Int32 lngHandle, Int32 lngReadTimeout, Int32 lngWriteTimeout);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_GetQueueStatus(Int32 lngHandle, ref Int32 lngRxBytes);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_GetLatencyTimer(Int32 lngHandle, ref Byte ucTimer);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_SetLatencyTimer(Int32 lngHandle, Byte ucTimer);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_GetBitMode(Int32 lngHandle, ref Byte ucMode);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_SetBitMode(Int32 lngHandle, Byte ucMask, Byte ucEnable);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_SetUSBParameters(Int32 lngHandle, Int32 lngInTransferSize, Int32 lngOutTransferSize);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_SetBreakOn(Int32 lngHandle);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_SetBreakOff(Int32 lngHandle);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_GetStatus(Int32 lngHandle, ref Int32 lngamountInRxQueue, ref Int32 lngAmountInTxQueue, ref Int32 lngEventStatus);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_SetEventNotification(Int32 lngHandle, Int32 lngEventMask, Int32 lngEvent);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_EraseEE(Int32 lngHandle);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_EE_ReadEx(Int32 lngHandle, ref FT_PROGRAM_DATA lpData, string pucManufacturer, string pucManufacturerID, string pucDescription, string pucSerialNumber);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_EE_ProgramEx(Int32 lngHandle, ref FT_PROGRAM_DATA lpData, string pucManufacturer, string pucManufacturerID, string pucDescription, string pucSerialNumbe);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_EE_UASize(Int32 lngHandle, ref Int32 lpdwSize);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_EE_UARead(Int32 lngHandle, ref Byte pucData, Int32 dwDataLen, ref Int32 lpdwBytesRead);
        [DllImport("FTD2XX.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern Int32 FT_EE_UAWrite(Int32 lngHandle, ref Byte pucData, Int32 dwDataLen);

        private enum GPIO
        {
            ACBUS0 = 1 << 0, // pin 16 
            ACBUS1 = 1 << 1, // pin 17
            ACBUS2 = 1 << 2, // pin 18
            ACBUS3 = 1 << 3, // Ack
            ACBUS4 = 22,     // pin 19
        };

        private enum In_Out 
        {  
            In = 0,
            Out = 1,
        };
        /// <summary>
        /// Méthode pur remetre à zéro les pin utiliser par les I2c
        /// </summary>
        public void RemiseAZero()
        {
            // Only the cached pin value is cleared. The pins keep their level until the next GPIO
            // write sends the cache.
            value = 0;
        }

        /// <summary>
        /// Méthode pour configurer le sens des pin du PCF8575
        /// </summary>
        /// <param name="pin"></param>
        /// <param name="InOut"></param>
        public void ConfigurerES(byte pin, bool InOut)
        {
            // A set bit in Es makes that ACBUS pin an output in the next 0x82 command, and a clear
            // bit makes it an input. Nothing is sent to the chip until a GPIO value is written.
            if (InOut == false)
                Es &= (byte)~pin; //si (false) input, on force le pin à zero
            else
                Es |= pin; // si (true) output, on force le pin à 1
        }

        /// <summary>
        /// Méthode pour obtenir le sens des pins du PCF8575
        /// </summary>
        /// <returns></returns>
        public byte LireES()
        {
            return Es;
        }
        #endregion


        #region Méthode
        /// <summary>
        /// Méthode lecture et écriture sur le bus I2C du FTDI qui est configurer de D7 à D4 pour l'abus SDA et D3 à D0 pour abus SCL. 
        /// Configuration utiliser pour utiliser le buffer de 4 bit du FTDI.
        /// Le reste des broches sont configurées en écriture
        /// </summary>

        /// <summary>
        /// Méthode pour ouvrir et initialiser le FTDI en mode I2C sur la voie donnée.
        /// </summary>
        public bool InitI2C(int voie)
        {
            bool booStatus = false;
            String atcDeviceName;
            atcDeviceName = new string('\0', 64);
            // The index-based name lookup runs before opening, but its status is not used in the
            // result.
            int ftStatus = FT_GetDeviceString(voie, atcDeviceName, (int)(FT_LIST_BY_INDEX | FT_OPEN_BY_SERIAL_NUMBER));

            // Open FTDI using device index - 
            FT_Status = FT_OpenByIndex(voie, ref FT_Handle);
            if (FT_Status == FT_OK)
            {
                // Status codes are OR-ed together, so any call returning non-zero leaves FT_Status
                // non-zero. The single check after the sequence then reports a failure in any
                // step, but not which step failed.
                FT_Status |= FT_ResetDevice(FT_Handle); ;
                FT_Status |= FT_GetQueueStatus(FT_Handle, ref dwNumInputBuffer);

                // Read out the data from FT2232H receive buffer
                if ((FT_Status == FT_OK) && (dwNumInputBuffer > 0))
                    FT_Status |= FT_Read_Bytes(FT_Handle, ref InputBuffer[0], dwNumInputBuffer, ref dwNumBytesRead);

                FT_Status |= FT_SetUSBParameters(FT_Handle, FT_Out_Buffer_Size, FT_Out_Buffer_Index);
                FT_Status |= FT_SetChars(FT_Handle, 0, 0, 0, 0);
                // Read and write timeouts are in milliseconds, so a blocked FT_Read_Bytes returns
                // after 5 s.
                FT_Status |= FT_SetTimeouts(FT_Handle, 5000, 5000);
                FT_Status |= FT_SetLatencyTimer(FT_Handle, 16);
                // Mode 0x00 resets the bit mode first, then 0x02 enables MPSSE. Both calls use
                // mask 0, leaving pin directions to the 0x80/0x82 commands sent later.
                FT_Status |= FT_SetBitMode(FT_Handle, 0x0, FT_RESET_BITMODE);
                FT_Status |= FT_SetBitMode(FT_Handle, 0x0, FT_MPSSE);

                if (FT_Status != FT_OK)
                    booStatus = false;
                else
                    booStatus = true;

                // This gives the MPSSE engine time to start before the first command is sent.
                Thread.Sleep(50);

                if (booStatus)
                {
                    // 0xAA is not a valid MPSSE opcode. The chip answers an invalid opcode with
                    // 0xFA followed by the rejected byte, so seeing 0xFA 0xAA in the input shows
                    // that the engine is in MPSSE mode and that the read stream is aligned with
                    // the commands.
                    OutputBuffer[dwNumBytesToSend++] = 0xAA; // Synchronize the I2C bus, see Application Notes
                    FT_Status = FT_Write_Bytes(FT_Handle, ref OutputBuffer[0], dwNumBytesToSend, ref dwNumBytesSent);
                    dwNumBytesToSend = 0;

                    // This polls until the echo arrives, the driver reports an error or the 5 s
                    // read timeout set above elapses.
                    int debutSync = Environment.TickCount;
                    do
                    {
                        FT_Status = FT_GetQueueStatus(FT_Handle, ref dwNumInputBuffer);
                        if (dwNumInputBuffer == 0)
                            Thread.Sleep(1);
                    }
                    while ((dwNumInputBuffer == 0) && (FT_Status == FT_OK) && (Environment.TickCount - debutSync < 5000));
                    FT_Status = FT_Read_Bytes(FT_Handle, ref InputBuffer[0], dwNumInputBuffer, ref dwNumBytesRead);
                    booStatus = false;

                    // This scans for the 0xFA 0xAA pair anywhere in what was read, so stray bytes
                    // before the echo do not stop the match. The bound of dwNumBytesRead - 1 keeps
                    // i + 1 inside the bytes actually read.
                    for (int i = 0; i < dwNumBytesRead - 1; i++)
                        if ((InputBuffer[i] == 0xFA) && (InputBuffer[i + 1] == 0xAA))
                        {
                            booStatus = true;
                            break;
                        }

                    if (booStatus == true)
                    {
                        // Configure the MPSSE settings
                        OutputBuffer = new Byte[1024];
                        dwNumBytesToSend = 0;
                        // With divide-by-5 disabled, the base clock is 60 MHz rather than 12 MHz.
                        // That is what the divisor sent below is computed against.
                        OutputBuffer[dwNumBytesToSend++] = 0x8A; // Disable clk divisible by 5
                        OutputBuffer[dwNumBytesToSend++] = 0x97; // Disable clk adaptive
                        OutputBuffer[dwNumBytesToSend++] = 0x8D; // Disable three-phase data clocking

                        FT_Status = FT_Write_Bytes(FT_Handle, ref OutputBuffer[0], dwNumBytesToSend, ref dwNumBytesSent);
                        dwNumBytesToSend = 0;

                        // Configure the I/O pins and the clock divisor
                        OutputBuffer[dwNumBytesToSend++] = 0x80; // Write to ACbus I/O
                        // Low-byte bit 0 is SCL and bit 1 is SDA, as the Start/Stop comments show.
                        // 0x03 idles both lines high. Direction 0x13 makes bits 0, 1 and 4
                        // outputs.
                        OutputBuffer[dwNumBytesToSend++] = 0x03; // Value to write
                        OutputBuffer[dwNumBytesToSend++] = 0x13; // Direction of the pin (0 for input, 1 for output)
                        // The divisor is sent low byte then high byte: 0x00, 0x08 gives 0x0800 =
                        // 2048. SCL = 60 MHz / ((1 + 2048) * 2), about 14.6 kHz.
                        OutputBuffer[dwNumBytesToSend++] = 0x86; // Set clock divisor
                        OutputBuffer[dwNumBytesToSend++] = 0;
                        OutputBuffer[dwNumBytesToSend++] = 8;

                        FT_Status = FT_Write_Bytes(FT_Handle, ref OutputBuffer[0], dwNumBytesToSend, ref dwNumBytesSent);
                        dwNumBytesToSend = 0;
                        
                        Thread.Sleep(20); 
                            
                        // Loopback is turned off so that data read in comes from the pins rather
                        // than from the data clocked out.
                        OutputBuffer[dwNumBytesToSend++] = 0x85; // Remove loopback from MPSSE command set.
                        FT_Status = FT_Write_Bytes(FT_Handle, ref OutputBuffer[0], dwNumBytesToSend, ref dwNumBytesSent);
                        dwNumBytesToSend = 0;
                        Thread.Sleep(30);
                }
              }
            }
         return booStatus;
        }
        
        /// <summary>
        /// méthode pour récupérer 8 bits de données du bus I2C.
        /// Requête de type Lire 1 octets.
        /// </summary>
        /// <param name="ack">Permet d'envoyer le ack ou non du maître</param>
        /// <returns></returns>
        public byte Lire1Octet(bool ack)
        {
            byte Octet = 0;
            InputBuffer = new Byte[1024];
            dwNumInputBuffer = 0;
            FT_Status = FT_GetQueueStatus(FT_Handle, ref dwNumInputBuffer);
            // Pending input is drained first so the two-byte read below gets this byte's reply and
            // not left-over data.
            if ((FT_Status == FT_OK) && (dwNumInputBuffer > 0))
            {
                FT_Read_Bytes(FT_Handle, ref InputBuffer[0], dwNumInputBuffer, ref dwNumBytesRead);
            }

            // Configure Mode Read I2C
            OutputBuffer[dwNumBytesToSend++] = 0x80; // sort sur ACBUS I/O
            OutputBuffer[dwNumBytesToSend++] = 0x00; // valeur à écrire
            OutputBuffer[dwNumBytesToSend++] = 0x11; // Direction des pin
            // 0x24 clocks bytes in. The two zero bytes form a length of 0x0000, meaning one byte.
            // SDA was made an input just before (direction 0x11, bit 1 cleared) so the slave can
            // drive it.
            OutputBuffer[dwNumBytesToSend++] = MSB_FALLING_EDGE_CLOCK_BYTE_IN; //Read to be triggered on el. high of the clock. 
            OutputBuffer[dwNumBytesToSend++] = 0x00;
            OutputBuffer[dwNumBytesToSend++] = 0x00;

            // si ack == true
            if (ack == true)
            {
                OutputBuffer[dwNumBytesToSend++] = 0x80; // sort sur ACBUS I/O
                OutputBuffer[dwNumBytesToSend++] = 0x00; // valeur à écrire
                OutputBuffer[dwNumBytesToSend++] = 0x13; // Direction des pin
            }

            // 0x22 clocks one bit in on the rising edge; a length byte of 0 means 1 bit. Together
            // with the data byte this makes two reply bytes, which is why two bytes are read
            // below.
            OutputBuffer[dwNumBytesToSend++] = MSB_RISING_EDGE_CLOCK_BIT_IN;  
            OutputBuffer[dwNumBytesToSend++] = 0x00;  // byte length(0-7) = 1 bit
            // 0x87 makes the chip return its buffered reply at once instead of waiting for the
            // latency timer (16 ms, set in InitI2C).
            OutputBuffer[dwNumBytesToSend++] = 0x87; // Send answer back immediate  
            FT_Status = FT_Write_Bytes(FT_Handle, ref OutputBuffer[0], dwNumBytesToSend, ref dwNumBytesSent);
            dwNumBytesToSend = 0;
            FT_Status = FT_Read_Bytes(FT_Handle, ref InputBuffer[0], 2, ref dwNumBytesRead);
            // Only the data byte is returned. The second reply byte, the sampled ACK bit, is
            // ignored.
            Octet = InputBuffer[0];
            return Octet;
        }

        /// <summary>
        /// Méthode pour démarre une communication avec un périphérique i2c. Attention cette méthode no doit pas etre utilisé seul.
        /// </summary>
        public void ConfigurationStart()
        {
            OutputBuffer = new Byte[1024];
            dwNumBytesToSend = 0;

            // Each 0x80 command sets the pins for one command slot. Repeating it holds a level
            // longer, so 4 copies give bus-idle time and 40 copies stretch the start hold time.
            for (int i = 0; i < 4; i++)
            {
                OutputBuffer[dwNumBytesToSend++] = 0x80; // sort sur ACBUS I/O
                OutputBuffer[dwNumBytesToSend++] = 0x03; // SCL = 1 , SDA = 1
                OutputBuffer[dwNumBytesToSend++] = 0x13; // direction des pin (0 low et 1 output)
            }

            // SDA falls while SCL stays high, which is the I2C start condition.
            for (int i = 0; i < 40; i++)
            {
                OutputBuffer[dwNumBytesToSend++] = 0x80; // sort sur ACBUS I/O
                OutputBuffer[dwNumBytesToSend++] = 0x01; // SCL = 1 , SDA = 0 (Start condition)
                OutputBuffer[dwNumBytesToSend++] = 0x13; // direction des pin (0 low et 1 output)
            }

            // Simulate Slave Pull SCL logic
            OutputBuffer[dwNumBytesToSend++] = 0x80; // sort sur ACBUS I/O
            OutputBuffer[dwNumBytesToSend++] = 0x00; // Parce que le master peu bloquer la ligne d'horloge SCL.
            OutputBuffer[dwNumBytesToSend++] = 0x13; // direction des pin (0 low et 1 output)
            // The total here is 4*3 + 40*3 + 3 = 135 bytes. dwNumBytesToSend is a byte, so this
            // sequence must stay at 255 bytes or fewer, or the index wraps.
            FT_Status = FT_Write_Bytes(FT_Handle, ref OutputBuffer[0], dwNumBytesToSend, ref dwNumBytesSent);

            OutputBuffer = new Byte[1024];
            dwNumBytesToSend = 0;
        }

        /// <summary>
        /// Méthode pour arréter une communication avec un périphérique i2c. Attention cette méthode no doit pas etre utilisé seul.
        /// </summary>
        public void ConfigurationStop()
        {
            OutputBuffer = new Byte[1024];
            dwNumBytesToSend = 0;
            int i;
            // The steps run in order: SCL low with SDA low, then SCL high, then SDA high while SCL
            // is high. SDA rising while SCL is high is the I2C stop condition. Changing this order
            // would emit a start or glitch instead.
            for (i = 0; i < 4; i++)
            {
                OutputBuffer[dwNumBytesToSend++] = 0x80; // sort sur ACBUS I/O
                OutputBuffer[dwNumBytesToSend++] = 0x00; // SCL = 0 , SDA = 0
                OutputBuffer[dwNumBytesToSend++] = 0x13; // direction des pin (0 low et 1 output)
            }

            for (i = 0; i < 4; i++)
            {
                OutputBuffer[dwNumBytesToSend++] = 0x80; // sort sur ACBUS I/O
                OutputBuffer[dwNumBytesToSend++] = 0x01; // SCL = 1 , SDA = 0
                OutputBuffer[dwNumBytesToSend++] = 0x13; //direction des pin (0 low et 1 output)
            }

            for (i = 0; i < 4; i++)
            {
                OutputBuffer[dwNumBytesToSend++] = 0x80; // sort sur ACBUS I/O
                OutputBuffer[dwNumBytesToSend++] = 0x03; // SCL = 1 , SDA = 1
                OutputBuffer[dwNumBytesToSend++] = 0x13; // direction des pin (0 low et 1 output)
            }

            // Remettre en input le SDA et le SCL pour arrêté les sorties
            OutputBuffer[dwNumBytesToSend++] = 0x80; // sort sur ACBUS I/O
            OutputBuffer[dwNumBytesToSend++] = 0x03; // Value to write
            OutputBuffer[dwNumBytesToSend++] = 0x10; // direction des pin (0 low et 1 input)

            FT_Status = FT_Write_Bytes(FT_Handle, ref OutputBuffer[0], dwNumBytesToSend, ref dwNumBytesSent);
            OutputBuffer = new Byte[1024];
            dwNumBytesToSend = 0;
        }

        /// <summary>
        /// Méthode pour lire n'importe quel octet du bus i2c en autant que l'on connait l'adresse. comprends Start et End. 
        /// Par exemple, si les octets 1, 5 et 16 doivent être lus, alors la variable NombreOctet doit valoir 16.
        /// Requête lire plusieurs octets et attendre l'acknowledge.
        /// </summary>
        /// <param name="adresse"></param>
        /// <param name="NombreOctets"></param>
        /// <returns></returns>
        public byte[] LireOctets(byte adresse, byte NombreOctets)
        {
            // NombreOctets must be at least 1. With 0 the array is empty and the index
            // value.Length - 1 is -1, which throws IndexOutOfRangeException.
            byte[] value = new byte[NombreOctets];
            ConfigurationStart();
            // 0xA2 is the 7-bit slave address shifted left with R/W = 0. It is used to write the
            // register pointer before reading.
            bool acquitte = EcrireValLectureACK(0xA2); // Adresse FT232H + RW = 0;
            acquitte &= EcrireValLectureACK(adresse); // Adresse du registre dans lequel on veut écrire

            // The repeated start switches the bus to reading without releasing it between the
            // pointer write and the read.
            ConfigurationStart();
            // 0xA3 is the same slave address with R/W = 1.
            acquitte &= EcrireValLectureACK(0xA3); // Adresse FT232H + RW = 1;
            // Without the slave's acknowledge nothing is read: the bus is stopped and an empty
            // array is returned.
            if (!acquitte)
            {
                ConfigurationStop();
                return new byte[0];
            }

            // Every byte except the last gets an ACK so the slave keeps sending. The last gets a
            // NACK so the slave stops driving SDA.
            for (int i = 0; i < value.Length - 1; i++)
            {
                value[i] = Lire1Octet(true);// Lecture des octets du registre avec ack
            }
            value[value.Length - 1] = Lire1Octet(false); // Lecture du dernier octet du registre sans ack
            ConfigurationStop();
            return value;
        }

        /// <summary>
        /// méthode pour ecrire des octect sur le bus I2C, écriture sans attendre l'acknowledge de l'esclave.
        /// </summary> 
        /// <param name="adresse"></param>
        /// <param name="value"></param>
        public void EcrireOctets(byte adresse, byte[] value)
        {
            ConfigurationStart();
            EcrireValLectureACK(0xA2);    // Adresse FT232H + RW = 0;
            EcrireValLectureACK(adresse); // Adresse du registre dans lequel on veut écrire
            // Each byte is sent in order after the register address. The ACK result of each call
            // is not checked here.
            foreach (byte data in value)
            {
                EcrireValLectureACK(data);
            }
            ConfigurationStop();
        }


        /// <summary>
        /// Méthode pour forcer un pin GPIO du FTDI à 0 ou à 1.
        /// </summary>
        /// <param name="pin"></param>
        /// <param name="val"></param>
        private void ConfigurerValGPIO(byte pin, bool val)
        {
            if (val == false)
                value &= (byte)~pin; // si (false), on force le pin à zero
            else
                value |= pin; // si (true), on force le pin à 1
            EcrireValGPIO(LireValGPIO());
        }

        /// <summary>
        /// Méthode pour obtenir la valeur des ports GPIO du FTDI.
        /// </summary>
        /// <returns></returns>
        private byte LireValGPIO()
        {
            return value; //return GPIO value
        }

        /// <summary>
        /// Méthode pour écrire la valeur des ports GPIO du FTDI.
        /// </summary>
        /// <param name="val"></param>
        private void EcrireValGPIO(byte val)
        {
            // forcer je transistor Q2 à prendre les valeurs des ES du PCF8575          
            OutputBuffer = new Byte[1024];
            dwNumBytesToSend = 0;
            // 0x82 sets the high-byte (ACBUS) pins: the value first, then the direction mask. Es
            // defaults to 0xff, so all eight are outputs until ConfigurerES clears bits.
            OutputBuffer[dwNumBytesToSend++] = 0x82; // sort sur ACBUS I/O
            OutputBuffer[dwNumBytesToSend++] = val; // valeur à écrire. Transistor ouvert = Activer I de J11 avec Ack
            OutputBuffer[dwNumBytesToSend++] = Es; // direction des pin (0 low et 1 output)
            FT_Status = FT_Write_Bytes(FT_Handle, ref OutputBuffer[0], dwNumBytesToSend, ref dwNumBytesSent); 
        }

        /// <summary>
        /// méthode qui correspond au write en mode I2C
        /// </summary>
        /// <param name="dwDataSend"></param>
        /// <returns></returns>
        public bool EcrireValLectureACK(Byte dwDataSend)
        {
            OutputBuffer = new Byte[1024];
            dwNumBytesToSend = 0;
            FT_Status = 2;

            // Configure Mode Write I2C
            OutputBuffer[dwNumBytesToSend++] = MSB_FALLING_EDGE_CLOCK_BYTE_OUT; // Write to be triggered on el. low of the clock.
            OutputBuffer[dwNumBytesToSend++] = 0x00;
            OutputBuffer[dwNumBytesToSend++] = 0x00;
            OutputBuffer[dwNumBytesToSend++] = dwDataSend; // écriture de l'octet de donnée de l'esclave

            // Input Acknowledge
            OutputBuffer[dwNumBytesToSend++] = 0x80; // sort sur ACBUS I/O
            OutputBuffer[dwNumBytesToSend++] = 0x00; // valeur à écrire
            // SDA is made an input (direction 0x11) so the slave can pull it low for the ACK bit
            // clocked in by the 0x22 command below.
            OutputBuffer[dwNumBytesToSend++] = 0x11; // direction des pin
            OutputBuffer[dwNumBytesToSend++] = MSB_RISING_EDGE_CLOCK_BIT_IN; // Clock Data Bits In on +ve Clock Edge (MSB First). 
            OutputBuffer[dwNumBytesToSend++] = 0x00;
            OutputBuffer[dwNumBytesToSend++] = 0x87;

            FT_Status = FT_Write_Bytes(FT_Handle, ref OutputBuffer[0], dwNumBytesToSend, ref dwNumBytesSent);
            OutputBuffer = new Byte[1024];
            dwNumBytesToSend = 0;

            // This reads exactly one byte, the ACK sample from the 0x22 command, made available at
            // once by the 0x87 command.
            FT_Status = FT_Read_Bytes(FT_Handle, ref InputBuffer[0], (1), ref dwNumBytesRead);
            if ((FT_Status != FT_OK) || (dwNumBytesRead == 0))
            {
                Console.WriteLine("fail to get ACK when send control byte 1 [Program Section] \n");
                return false;
            }
            // verification ACK
            if ((InputBuffer[0] & 0x01) != 0)
            {
                Console.WriteLine("fail to get ACK when send control byte 2 [Program Section] \n");
                return false;
            }

            // asynchronous données 
            OutputBuffer[dwNumBytesToSend++] = 0x80; // sort sur ACBUS I/O
            OutputBuffer[dwNumBytesToSend++] = 0x02; // SCL = 0, SDA = 1
            OutputBuffer[dwNumBytesToSend++] = 0x13; // direction des pin  (0 low et 1 output)
            FT_Status = FT_Write_Bytes(FT_Handle, ref OutputBuffer[0], dwNumBytesToSend, ref dwNumBytesSent);
            OutputBuffer = new Byte[1024];
            dwNumBytesToSend = 0;

            return true;   
        }

        /// <summary>
        /// méthode pour selectionner la voie esclave pour le FTDI.
        /// </summary>
        /// <param name="voie"></param>
        public void ChangerVoie(int voie)
        {
            // Each ConfigurerValGPIO call sends its own write, so the pins pass through
            // intermediate states while a channel is being selected. For channels 1-8,
            // ACBUS0..ACBUS2 hold voie - 1 in binary and ACBUS3 is low; for 9-16 they hold voie -
            // 9 and ACBUS3 is high. For example, voie 6 gives 5: ACBUS0 and ACBUS2 high, ACBUS1
            // low. Any other voie sends nothing and keeps the pins as they are.
            switch (voie)
            {
                case 1: ConfigurerValGPIO((byte)GPIO.ACBUS4, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS0, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS1, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS2, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS3, false);
                    break;
                case 2: ConfigurerValGPIO((byte)GPIO.ACBUS4, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS0, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS1, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS2, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS3, false);
                    break;
                case 3: ConfigurerValGPIO((byte)GPIO.ACBUS4, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS0, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS1, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS2, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS3, false);
                    break;
                case 4: ConfigurerValGPIO((byte)GPIO.ACBUS4, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS0, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS1, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS2, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS3, false);
                    break;
                case 5: ConfigurerValGPIO((byte)GPIO.ACBUS4, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS0, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS1, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS2, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS3, false);
                    break;
                case 6: ConfigurerValGPIO((byte)GPIO.ACBUS4, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS0, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS1, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS2, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS3, false);
                    break;
                case 7: ConfigurerValGPIO((byte)GPIO.ACBUS4, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS0, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS1, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS2, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS3, false);
                    break;
                case 8: ConfigurerValGPIO((byte)GPIO.ACBUS4, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS0, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS1, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS2, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS3, false);
                    break;
                case 9: ConfigurerValGPIO((byte)GPIO.ACBUS4, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS0, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS1, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS2, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS3, true);
                    break;
                case 10: ConfigurerValGPIO((byte)GPIO.ACBUS4, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS0, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS1, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS2, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS3, true);
                    break;
                case 11: ConfigurerValGPIO((byte)GPIO.ACBUS4, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS0, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS1, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS2, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS3, true);
                    break;
                case 12: ConfigurerValGPIO((byte)GPIO.ACBUS4, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS0, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS1, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS2, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS3, true);
                    break;
                case 13: ConfigurerValGPIO((byte)GPIO.ACBUS4, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS0, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS1, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS2, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS3, true);
                    break;
                case 14: ConfigurerValGPIO((byte)GPIO.ACBUS4, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS0, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS1, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS2, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS3, true);
                    break;
                case 15: ConfigurerValGPIO((byte)GPIO.ACBUS4, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS0, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS1, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS2, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS3, true);
                    break;
                case 16: ConfigurerValGPIO((byte)GPIO.ACBUS4, false);
                    ConfigurerValGPIO((byte)GPIO.ACBUS0, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS1, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS2, true);
                    ConfigurerValGPIO((byte)GPIO.ACBUS3, true);
                    break;
            }
        }

        #endregion
    }
}
