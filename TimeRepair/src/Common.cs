/*
 * Plain data types shared across the program: button state, icon kinds for list entries, a move
 * direction, operating system codes, a panel position, a snapshot record and a text-only file
 * record.
 */
using System;

public struct BtnState
{
    public bool mouse_down;
    public bool disable;
    public bool selected;
}

/// <summary>
/// FOLDER selects a fixed folder image in sdFILEINFO.GetIconImg, and every other value goes through
/// the extension lookup.
/// </summary>
[Flags]
public enum IconType : int
{
    DISK = 0,
    FOLDER = 1,
    OTHERS = 2,
}

[Flags]
public enum MovDirection : int
{
    LEFT = 0,
    RIGHT = 1,
}

[Flags]
public enum OSTYPE : int
{
    UNKNOW = 0,
    WIN2K = 1,
    WINXP = 2,
    VISTA32 = 3,
    VISTA64 = 4,
    WIN7 = 5,
}

public struct PANELINFO
{
    public double pos_x;
    public double pos_y;
    public sbyte Position;
}

public struct SNAPSHOTINFO
{
    public string SnapshotID;
    public string VolumeName;
    public long SnapshotTime;
    public string Description;
    public string DevObject;
    public bool HaveDescp;
}

public struct _FILEINFO
{
    public string FileName;
    public string FileFullPath;
    public string MdfyDate;
    public string FileSize;
}
