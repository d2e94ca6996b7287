/*
 * Declares enumerations naming registry root keys, registry value types and item kinds; the
 * registry members carry the Windows numeric codes, so a cast yields those values.
 */
using System.Management;

/// <summary>
/// Uses uint because the root key values start at 0x80000000, above the int maximum.
/// </summary>
public enum RegHive : uint
{
    HKEY_CLASSES_ROOT = 0x80000000,
    HKEY_CURRENT_USER = 0x80000001,
    HKEY_LOCAL_MACHINE = 0x80000002,
    HKEY_USERS = 0x80000003,
    HKEY_CURRENT_CONFIG = 0x80000005,
}

public enum RegType : int
{
    REG_SZ = 1,
    REG_EXPAND_SZ = 2,
    REG_BINARY = 3,
    REG_DWORD = 4,
    REG_MULTI_SZ = 7
}

/// <summary>
/// Values run from 0 to 17 without gaps.
/// </summary>
public enum enItens
{
    eniProcessor = 0,
    eniVideoController = 1,
    eniSoundDevice = 2,
    eniNetworkAdapterConfiguration = 3,
    eniService = 4,
    eniProcess = 5,
    eniShare = 6,
    eniUserAccount = 7,
    eniNetworkAdapter = 8,
    eniPrinter = 9,
    eniComputerSystem = 10,
    eniOperatingSystem = 11,
    eniDiskDrive = 12,
    eniDiskPartition = 13,
    eniSoftwareElement = 14,
    eniSoftwareFeature = 15,
    eniStartupCommand = 16,
    eniSystemDriver = 17
}
