/*
 * Declares the shared enums for QB modes, games, node field keys and console message types.
 */
using System;

namespace THPS_Script_Tools
{
    /// <summary>
    /// Each member is a separate bit, so values combine with |; NA is zero, meaning no flag is set.
    /// </summary>
    [Flags]
    enum QB_Modes
    {
        NA = 0x0,
        Standard = 0x1,
        Level = 0x2,
        Model = 0x4
    }
    [Flags]
    enum Games
    {
        NA = 0x0,
        All = 0x1,
        THPS3 = 0x2,
        THPS4 = 0x4,
        THUG = 0x8,
        THUG2 = 0x10,
        THAW = 0x20
    }
    enum NodeArrayFields : uint
    {
        Key = 0xc5ec72c4,
        Position = 0xa1bd3b9,
        Angles = 0x15092d9d,
        Name = 0xf981dca1,
        Class = 0x60e6b412,
        Type = 0xd6a82173,
        CreatedAtStart = 0xb952257c,
        Links = 0xe75e7d2e
    }
    /// <summary>
    /// Console message types, by their index in EditorConsole's list of type names.
    /// </summary>
    enum Message_Display_Index : ushort
    {
        MSG_WARNING = 3
    }
}
