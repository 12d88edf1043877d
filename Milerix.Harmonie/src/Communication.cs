/*
 * Defines the numeric codes of the synchronization protocol: operation enums for commands, errors,
 * files, functions, patches, sync phases and table rows, plus result codes and sync permission
 * flags. The operation enums use disjoint ranges: sync phases 1–33, patches 35–39, tables 41–59,
 * commands 61–68, files 71–87, functions 91–97 and errors 100–105. A single integer therefore
 * matches at most one member among them. Most members carry explicit values, so reordering them
 * changes no code.
 */
using System;

namespace Milerix.Harmonie
{
    public enum CommandOperation
    {
        NewDevice = 61,
        UserId = 62,
        GetPatch = 63,
        UpdateRegistry = 64,
        ApplyReceivedData = 65,
        ProtocolChange = 66,
        TimeChange = 67,
        Idle = 68
    }

    /// <summary>
    /// Backed by uint because UserException, 0xE0000000, is above int.MaxValue. The sequential
    /// codes run from 0 to 0x19.
    /// </summary>
    public enum ErrorCodes : uint
    {
        // Codes d'erreur synchronisation
        SendReceiveOk = 0,
        IsAlreadyRunning = 0x0001,
        CouldNotCreateEvent = 0x0002,
        ProtocolWasMissing = 0x0003,
        CouldNotConnectToDatabase = 0x0004,
        CouldNotCreateThread = 0x0005,
        SyncIsNotAllowed = 0x0006,
        CouldNotConnectToNetwork = 0x0007,
        SendOrReceiveTimedOut = 0x0008,
        ThreadTimedOut = 0x0009,
        KilledByEvent = 0x000A,
        WaitFailed = 0x000B,
        DatabaseCloseFailed = 0x000C,
        CouldNotCreateUserId = 0x000D,

        CoulNotFindBegin = 0x000E,
        CouldNotFindEnd = 0x000F,
        ProtocolIsUpdated = 0x0010,
        SyncIterateRequest = 0x0011,
        EndSession = 0x0012,

        SendOrReceiveError = 0x0013,
        SendOrReceiveKilled = 0x0014,
        SendOrReceiveFailed = 0x0015,

        NoDatabaseIsDefined = 0x0016,
        NetworkOrDnsError = 0x0017,

        DatabaseException = 0x0018,
        /// <summary>
        /// ProjectConfigurationError is the highest sequential code. The marker after it equals
        /// 0x19 + 1 = 0x1A, one past the last real error.
        /// </summary>
        ProjectConfigurationError = 0x0019,

        //!!!!!!!!!!!!!!!!!!!!!!!!!!!
        // Toujours dernier !!
        LastErrorNumber = 0x001A,
        //!!!!!!!!!!!!!!!!!!!!!!!!!!!

        // Code utilisateur
        UserException = 0xE0000000,
    }

    public enum ErrorOperation
    {
        Error = 100,
        DeviceIdError = 101,
        UserIdError = 102,
        ProtocolError = 103,
        UserAndDeviceError = 104,
        Stop = 105
    }
    public enum FileOperation
    {
        Send = 71,
        Execute = 72,
        Embed = 73,
        Make = 74,
        EmbedAck = 75,
        Signature = 76,
        SignatureAck = 77,
        Prepare = 78,
        Sync = 79,
        Receive = 80,
        Query = 81,
        SendApplicationFile = 82,
        ChangeAttribute = 83,
        Copy = 84,
        Move = 85,
        Erase = 86,
        DirectoryInfo = 87
    }
    public enum FunctionOperation
    {
        Call = 91,
        Result = 92,
        ErrorEncountered = 93,
        ClientOkServerError = 94,
        ClientErrorServerOk = 95,
        ClientAndServerError = 96,
        EmbedFinish = 97
    }

    /// <summary>
    /// Only Available has an explicit value and the rest count up from it: Downloaded = 36, Apply =
    /// 37, Done = 38, Error = 39.
    /// </summary>
    public enum PatchOperation
    {
        Available = 35,
        Downloaded,
        Apply,
        Done,
        Error
    }

    //! autoriser la synchro
    [Flags]
    public enum SyncAllow
    {
        /// <summary>
        /// Disabled is zero, so HasFlag(Disabled) is true for any value; test it with == instead.
        /// </summary>
        Disabled = 0,
        IfData = 1,
        Forced = 2,
        /// <summary>
        /// Functions equals IfData | Forced (1 | 2 = 3), so a value of Functions also tests true
        /// for both of those flags.
        /// </summary>
        Functions = 3,

        /// <summary>
        /// The refusal reasons use their own bits, 8 and 16, and can combine with the low values,
        /// for example Forced | NotAllowedByBattery = 10.
        /// </summary>
        NotAllowedByBattery = 8,
        NotAllowedByProccess = 16
    }

    /// <summary>
    /// décrit le début et la fin de la synchro
    /// </summary>
    public enum SyncOperation
    {
        Start = 1,
        Finish = 2,
        AutoSync = 3,

        NoSyncCheckVersion = 8,
        NoSyncAvoidProcess = 9,

        NoSyncLowPower = 10,
        SyncAllow = 11,

        Header = 12,
        SyncParams = 13,
        AppParams = 14,
        Statistics = 15,

        OpenConnection = 21,
        CloseConnection = 22,

        DataSend = 31,
        DataReceive = 32,
        UploadFile = 33,
    }

    public enum TableOperation
    {
        PrepareTable = 41,
        Insert = 42,
        Update = 43,
        Write = 44,
        Delete = 45,
        Verify = 46,
        EtatSync = 47,
        InsertAck = 48,
        UpdateAck = 49,
        DeleteAck = 50,
        DbException = 51,
        DbExceptionLine = 52,
        Reset = 53,
        EndReset = 54,
        WriteAck = 55,
        InsertNak = 56,
        UpdateNak = 57,
        WriteNak = 58,
        DeleteNak = 59
    }
}
