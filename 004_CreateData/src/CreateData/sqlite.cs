using System;
using System.Data.SQLite;
using System.IO.Compression;
using CommLog;

namespace CreateData
{
    /// <summary>
    /// 时间间隔类型
    /// </summary>
    public enum ActionType
    {
        /// <summary>
        /// 全部分析（打开数据库后显示第一条记录）
        /// </summary>
        All,
        /// <summary>
        /// 从第一条记录开始指定个数的报文（打开数据库后显示第一条记录）
        /// </summary>
        AllSpan,
        /// <summary>
        /// 从当前记录开始的下一条记录（打开数据库后显示第一条记录）
        /// </summary>
        Next,
        /// <summary>
        /// 从当前记录开始指定个数的报文（打开数据库后显示第一条记录）
        /// </summary>
        NextSpan,
        /// <summary>
        /// 指定时间范围内的所有报文（打开数据库后显示第一条记录）
        /// </summary>
        Specified,
        /// <summary>
        /// 按时间间隔的所有报文（打开数据库后显示第一条记录）
        /// </summary>
        Period,
        /// <summary>
        /// 指定间隔个数的报文（打开数据库后显示第一条记录）
        /// </summary>
        Span,
    }

    /// <summary>
    /// 每帧的类型信息
    /// </summary>
    public enum FrameInfoType
    {
        /// <summary>
        /// 无型号信息
        /// </summary>
        none = 0,
        /// <summary>
        /// View 的信息
        /// </summary>
        View,
        /// <summary>
        /// Mode 的信息
        /// </summary>
        Model,
    }
    /// <summary>
    /// 动态转换类型
    /// </summary>
    public enum dynamicConversionType
    {
        /// <summary>
        /// 无转换
        /// </summary>
        none = 0,
        /// <summary>
        /// java script 
        /// </summary>
        JavaScript,
        /// <summary>
        /// .net jscript
        /// </summary>
        JScript,
        /// <summary>
        /// VBScript
        /// </summary>
        VBScript,
        /// <summary>
        /// C# Script
        /// </summary>
        CSharpScript,
        /// <summary>
        /// .NET Script
        /// </summary>
        Script = 99,
    }

    /// <summary>
    /// 静态转换类型
    /// </summary>
    public enum staticConversionType
    {
        /// <summary>
        /// 无转换
        /// </summary>
        none = 0,
        /// <summary>
        /// 转换位一个布尔变量
        /// </summary>
        Boolean,
        /// <summary>
        /// 转换为一个bit flag的 bool 数组（true 开，false 关）
        /// </summary>
        BitArray1,
        /// <summary>
        /// 转换为一个bit flag的 bool 数组（true 关，false 开）
        /// </summary>
        BitArray2,
        /// <summary>
        /// 转换为一个bit flag的 bool 数组（true 关，false 开）
        /// </summary>
        BitArray3,
        /// <summary>
        /// 转换为一个bit flag的 bool 数组（true 开，false 关）
        /// </summary>
        BitArray4,
        /// <summary>
        /// 转换为一个bit flag的 byte 数组（1 开，0 关）
        /// </summary>
        ByteArray1,
        /// <summary>
        /// 转换为一个bit flag的 byte 数组（1 关，0 开）
        /// </summary>
        ByteArray2,
        /// <summary>
        /// 转换为一个bit flag的 byte 数组（1 关，0 开）
        /// </summary>
        ByteArray3,
        /// <summary>
        /// 转换为一个bit flag的 byte 数组（1 开，0 关）
        /// </summary>
        ByteArray4,
        /// <summary>
        /// 转换为一个bit flag的 bool 数组（true 开，false 关）有数组索引
        /// </summary>
        BitArrayS1,
        /// <summary>
        /// 转换为一个bit flag的 bool 数组（true 关，false 开）有数组索引
        /// </summary>
        BitArrayS2,
        /// <summary>
        /// 转换为一个bit flag的 bool 数组（true 关，false 开）有数组索引
        /// </summary>
        BitArrayS3,
        /// <summary>
        /// 转换为一个bit flag的 bool 数组（true 开，false 关）有数组索引
        /// </summary>
        BitArrayS4,
        /// <summary>
        /// 转换为一个bit flag的 byte 数组（1 开，0 关）有数组索引
        /// </summary>
        ByteArrayS1,
        /// <summary>
        /// 转换为一个bit flag的 byte 数组（1 关，0 开）有数组索引
        /// </summary>
        ByteArrayS2,
        /// <summary>
        /// 转换为一个bit flag的 byte 数组（1 关，0 开）有数组索引
        /// </summary>
        ByteArrayS3,
        /// <summary>
        /// 转换为一个bit flag的 byte 数组（1 开，0 关）有数组索引
        /// </summary>
        ByteArrayS4,
        /// <summary>
        /// 转换位一个字节
        /// </summary>
        Byte,
        /// <summary>
        /// byte stream转换成一个 byte 数组
        /// </summary>
        ByteArrays,
        /// <summary>
        /// 数据 转换为字符串
        /// </summary>
        String,
        /// <summary>
        /// 数据 转换为字符串（Boolean 型）
        /// </summary>
        StringBoolean,
        /// <summary>
        /// 数据 转换为字符串（0 关，1 开）
        /// </summary>
        StringOnOff,
        /// <summary>
        /// 转换为地址(2字节、外部、number)
        /// </summary>
        Address2OutNO,
        /// <summary>
        /// 转换为地址(2字节、内部、number)
        /// </summary>
        Address2InNO,
        /// <summary>
        /// 转换为 型号名(2字节、外部、number)
        /// </summary>
        Address2OutModelName,
        /// <summary>
        /// 转换为 型号名(2字节、内部、number)
        /// </summary>
        Address2InModelName,
        /// <summary>
        /// 转换为 型号 No.(2字节、外部、number)
        /// </summary>
        Address2OutModelNumber,
        /// <summary>
        /// 转换为 型号 No.(2字节、内部、number)
        /// </summary>
        Address2InModelNumber,
        /// <summary>
        /// 转换为 支持的最低版本(2字节、外部、number)
        /// </summary>
        Address2OutSoftVersion,
        /// <summary>
        /// 转换为 支持的最低版本(2字节、内部、number)
        /// </summary>
        Address2InSoftVersion,
        /// <summary>
        /// 转换为名称(3字节、外部1、number)
        /// </summary>
        ConfOutNO1,
        /// <summary>
        /// 转换为名称(3字节、外部1、number)
        /// </summary>
        ConfOutNO2,
        /// <summary>
        /// 转换为名称(3字节、内部、number)
        /// </summary>
        ConfInNO,
        /// <summary>
        /// 转换为 型号名 (3字节、外部、string、2020/4 以后的版本)
        /// </summary>
        ConfOutModelName,
        /// <summary>
        /// 转换为 型号名 (3字节、内部、string、2020/4 以后的版本)
        /// </summary>
        ConfInModelName,
        /// <summary>
        /// 转换为 型号 No. (3字节、外部、number、2020/4 以后的版本)
        /// </summary>
        ConfOutModelNumber,
        /// <summary>
        /// 转换为 型号 No. (3字节、内部、number、2020/4 以后的版本)
        /// </summary>
        ConfInModelNumber,
        /// <summary>
        /// 转换为 支持的最低软件版本(3字节、外部、number、2020/4 以后的版本)
        /// </summary>
        ConfOutSoftVersion,
        /// <summary>
        /// 转换为 支持的最低软件版本(3字节、内部、number、2020/4 以后的版本)
        /// </summary>
        ConfInSoftVersion,
        /// <summary>
        /// 转换为 型号名 (3 3字节、外部、string、扩展)
        /// </summary>
        ConfOutNOadd,
        /// <summary>
        /// 转换为 型号名 (3 3字节、内部、string、扩展)
        /// </summary>
        ConfInNOadd,
        /// <summary>
        /// 高位在前还是低位在前（味找到最合适的方法，暂时设置，余的处理用）
        /// </summary>
        LittleEndiannessType = 1000,
    }
}
