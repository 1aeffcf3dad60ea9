namespace AlbeVex
{
    using System;

    public enum SensorState
    {
        Ok,
        Open,
        Shorted
    }

    /// <summary>
    /// The byte-typed command numbers, with the same values as CmdNo_Old.
    /// </summary>
    public enum CmdNo : byte
    {
        ScanNw = 1,
        Token = 5,
        Unknown = 0,
        DataCymeRo = 100,
        DataCymeRo24 = 110,
        ParamDefCymeRo = 120,
        ParamCymeRoRd = 121,
        ParamCymeRoWr = 122
    }

    /// <summary>
    /// Same values as CmdNo, but with int as the underlying type.
    /// </summary>
    public enum CmdNo_Old
    {
        ScanNw = 1,
        Token = 5,
        Unknown = 0,
        DataCymeRo = 100,
        DataCymeRo24 = 110,
        ParamDefCymeRo = 120,
        ParamCymeRoRd = 121,
        ParamCymeRoWr = 122
    }

    /// <summary>
    /// The byte-typed counterpart of CmdIndicator_OLD, with identical values.
    /// </summary>
    public enum CmdIndicator : byte
    {
        Answer = 2,
        Data = 0,
        CmdReq = 1,
        Error = 10,
        Offer = 3
    }

    public enum CmdIndicator_OLD
    {
        Answer = 2,
        Data = 0,
        CmdReq = 1,
        Error = 10,
        Offer = 3,
    }

    public enum SqlServerType
    {
        SqlSrv2005 = 1,
        SqlSrv2005Express = 0
    }

    public enum BoilerRequest
    {
        Off = 0,
        HeatingAndWarmWater = 4,
        HeatingOnly = 2,
        Lock = 1,
        WarmWaterOnly = 3
    }

    public enum RockAction
    {
        DongleAvailable = 4,
        GenerateUserId = 2,
        GetDongleCount = 1,
        GetHardwareID = 3,
        Open = 6,
        Read = 7,
        UserIdKnown = 5,
        Write = 8,
        Unknown = 0
    }

    /// <summary>
    /// The values are above int.MaxValue, so the enum needs uint as its underlying type; success is
    /// zero.
    /// </summary>
    public enum RockyErrorCodes : uint
    {
        RY2ERR_DONGELCOUNT_0 = 0xA0100040,
        RY2ERR_FLUSH_QUEUE = 0xA010000F,
        RY2ERR_FREE_PREPARSED_DATA = 0xA010000E,
        RY2ERR_GET_ATTRIBUTES = 0xA010000B,
        RY2ERR_GET_PREPARSED_DATA = 0xA010000C,
        RY2ERR_GET_PRODUCT_STRING = 0xA0100012,
        RY2ERR_GET_SERIAL = 0xA0100011,
        RY2ERR_GETCAPS = 0xA010000D,
        RY2ERR_NO_SUCH_DEVICE = 0xA0100001,
        RY2ERR_NOT_OPENED_DEVICE = 0xA0100002,
        RY2ERR_OPEN_DEVICE = 0xA0100007,
        RY2ERR_READ_REPORT = 0xA0100008,
        RY2ERR_SETUP_DI_CLASS_DEVS = 0xA0100010,
        RY2ERR_SETUP_DI_GET_DEVICE_INTERFACE_DETAIL = 0xA010000A,
        RY2ERR_SUCCESS = 0,
        RY2ERR_TOO_LONG_DEVICE_DETAIL = 0xA0100013,
        RY2ERR_TOO_LONG_SEED = 0xA0100005,
        RY2ERR_UNKNOWN_DEVICE = 0xA0100020,
        RY2ERR_UNKNOWN_ERROR = 0xA010FFFF,
        RY2ERR_USERID_0 = 0xA0100041,
        RY2ERR_VERIFY = 0xA0100021,
        RY2ERR_WRITE_PROTECT = 0xA0100006,
        RY2ERR_WRITE_REPORT = 0xA0100009,
        RY2ERR_WRONG_BUFFSIZE = 0xA0100042,
        RY2ERR_WRONG_INDEX = 0xA0100004,
        RY2ERR_WRONG_UID = 0xA0100003
    }

    /// <summary>
    /// Marked serializable so parameter type values can be stored and transported along with the
    /// parameters.
    /// </summary>
    [Serializable]
    public enum CymeroParamType
    {
        Byte = 1,
        Decimal10 = 6,
        SByte = 2,
        SWord = 4,
        Time = 5,
        Time10 = 7,
        Unknown = 0,
        Word = 3
    }

    public enum TaskType
    {
        Read24hData = 4,
        ReadData = 3,
        ReadParameter = 1,
        Unknown = 0,
        WriteParameter = 2
    }

    public enum TokenState
    {
        Unknown,
        NothingToDo,
        WaitForTokenOffer,
        WaitForTokenHandover,
        HaveToken,
        OfferingToken,
        TokenRequested
    }

    public enum WorkState
    {
        NothingToDo = 0,
        WaitFor24hDataAnswer = 4,
        WaitForDataAnswer = 1,
        WaitForParamReadAnswer = 2,
        WaitForParamWriteAsnwer = 3
    }

    public enum ReceiveState
    {
        rsLengthKnown = 3,
        rsSearchingLength = 2,
        rsSearchingStart = 0,
        rsStartFound = 1
    }

    /// <summary>
    /// The hex values equal 201 and 101, so each request/response pair differs by 100 to 101.
    /// </summary>
    public enum TelegrammNumber
    {
        TlgHkData = 200,
        TlgHKReq = 100,
        TlgParam = 0xc9,
        TlgParamReq = 0x65
    }

    public enum CurveType
    {
        Cursor,
        Temperature,
        IO,
        Flow
    }

    /// <summary>
    /// The numeric values are what the DataDepthSelectMode setting stores, so changing them would
    /// change how stored settings are read.
    /// </summary>
    public enum SelectMode
    {
        smCount = 2,
        smDynHours = 0,
        smWindow = 1
    }

    public enum RcvDataType
    {
        rcvDataByteArray = 3,
        rcvDataStream = 2,
        rcvDataString = 1,
        rcvDataUnknown = 0
    }

    /// <summary>
    /// A flags set with one bit per output, so 16 outputs fill the ushort; for example Output_1 |
    /// Output_3 is 0x5.
    /// </summary>
    [Flags]
    public enum DigitalOutputsEnum : ushort
    {
        None = 0,
        Output_1 = 1,
        Output_10 = 0x200,
        Output_11 = 0x400,
        Output_12 = 0x800,
        Output_13 = 0x1000,
        Output_14 = 0x2000,
        Output_15 = 0x4000,
        Output_16 = 0x8000,
        Output_2 = 2,
        Output_3 = 0x4,
        Output_4 = 0x8,
        Output_5 = 0x10,
        Output_6 = 0x20,
        Output_7 = 0x40,
        Output_8 = 0x80,
        Output_9 = 0x100
    }

    /// <summary>
    /// Only addresses 1 to 9 have names; zero is not defined.
    /// </summary>
    public enum SourceTargetAddrEnum : byte
    {
        Master_1 = 1,
        Master_2 = 2,
        Master_3 = 3,
        Master_4 = 4,
        Master_5 = 5,
        Master_6 = 6,
        Master_7 = 7,
        Master_8 = 8,
        Master_9 = 9
    }
}
