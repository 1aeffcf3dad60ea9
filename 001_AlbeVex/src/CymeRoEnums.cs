/*
 * Declares the enums the rest of the code shares: command numbers and indicators, telegram
 * numbers, receive, token and work states, parameter and task types, curve and selection modes,
 * output bits and bus addresses. Members without explicit values are numbered from 0 in declared
 * order. CymeRoSqlSrv.LimitTable casts a settings value to SelectMode to choose how rows are
 * trimmed.
 */
namespace AlbeVex
{
    using System;

    /// <summary>
    /// Ok is 0, Open is 1 and Shorted is 2.
    /// </summary>
    public enum SensorState
    {
        Ok,
        Open,
        Shorted
    }

    /// <summary>
    /// The byte backing type means each command number fits in a single byte.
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
    /// Has the same names and values as CmdNo but an int backing type.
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
    /// Byte-backed like CmdNo; CmdIndicator_OLD repeats the same values on int.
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

    /// <summary>
    /// Matches the values of HeatingBoilerRequest, with shorter names for the heating members.
    /// </summary>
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

    /// <summary>
    /// Numbered 0 to 6 in declared order, from Unknown to TokenRequested.
    /// </summary>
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

    /// <summary>
    /// The numbers do not follow the declared order: WaitForDataAnswer is 1 and
    /// WaitFor24hDataAnswer is 4.
    /// </summary>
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
    /// The hex values equal 201 and 101, so TlgParam is one above TlgHkData (200) and TlgParamReq
    /// is one above TlgHKReq (100).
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
    /// LimitTable handles only smCount and smDynHours; for smWindow it returns false and leaves the
    /// table unchanged.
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
    /// Each output is one bit, Output_n = 1 &lt;&lt; (n-1). For example Output_10 = 1 &lt;&lt; 9 =
    /// 0x200, and Output_1 | Output_3 = 5. The ushort backing type holds exactly the 16 bits.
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
    /// Byte-backed addresses 1 to 9; no member has the value 0.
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
