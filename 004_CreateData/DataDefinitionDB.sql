-- DataDefinitionDB.db の元 (CmnInfo.DataDefinitionDBPath)。.db が無ければ CreateData がこの SQL から作る。
-- 1 行が 1 つの値: どの TCC-Link フレーム (DG, COM) のどのバイト (Position, Length) を、
-- どの変換 (sqlite.cs の staticConversionType / dynamicConversionType) で、どのユニットのどのプロパティに入れるか。
--   Unit              'Out': OutDoorUnitClass (外部機器リスト) / 'In': InDoorUnitClass (内部機器リスト)
--   Position          TCC-Link フレームのバイト位置 (FMT 0, BC 1, SA 2-3, DA 4-5, CC 6, SSA 7-8, SDA 9-10, DG 11, COM 12, DAT 13-)
--   StaticConversion  none: 符号付き整数 (上位バイトが先) / Address2OutNO, Address2InNO: 通信アドレス → ConfigInfo のユニット番号
--                     / ByteArrays: Length バイトをそのまま byte 配列で (チェックコード)
--   DynamicConversion Script: Script の式 (System.Data の式、value が静的変換の値) の結果を入れる
-- 中身は stubs/link_adapter_device.py のモニタフレーム (COM 50、DG 00 室外 / 01 室内、DAT = 項目(1) + 値(2))。
-- 温度 (0.1 ℃) と圧力 (0.01 MPa) は DataFrames の表示が読むセンサ値 (温度: -40 ℃ から、圧力: kg/cm2G の刻み) に直す。
CREATE TABLE DataDefinition (
    Unit              TEXT    NOT NULL,
    DG                INTEGER NOT NULL,
    COM               INTEGER NOT NULL,
    Position          INTEGER NOT NULL,
    Length            INTEGER NOT NULL,
    StaticConversion  TEXT    NOT NULL DEFAULT 'none',
    DynamicConversion TEXT    NOT NULL DEFAULT 'none',
    Script            TEXT,
    Property          TEXT    NOT NULL
);

CREATE TABLE Script (Name TEXT PRIMARY KEY, Text TEXT NOT NULL);
INSERT INTO Script VALUES
    ('Temperature', 'IIF(value <= -80, value / 10 + 40, IIF(value <= 560, (value / 10 + 8) * 2 + 32, value / 10 + 104))'),
    ('Pressure', 'IIF(value <= 58.84, value / 0.9806652, IIF(value <= 353.04, 60 + (value / 9.806652 - 6) * 5, 210 + (value / 9.806652 - 36) * 2))');

INSERT INTO DataDefinition (Unit, DG, COM, Position, Length, StaticConversion, DynamicConversion, Script, Property) VALUES
    ('Out', 0, 80,  2, 2, 'none',          'none',   NULL,          'Addr'),
    ('Out', 0, 80,  2, 2, 'Address2OutNO', 'none',   NULL,          'No'),
    ('Out', 0, 80, 14, 2, 'none',          'Script', 'Temperature', 'Td1'),
    ('Out', 0, 80, 17, 2, 'none',          'Script', 'Pressure',    'Ps'),
    ('Out', 0, 80, 20, 2, 'none',          'Script', 'Pressure',    'Pd'),
    ('Out', 0, 80, 23, 2, 'none',          'Script', 'Temperature', 'To'),
    ('Out', 0, 80, 26, 2, 'none',          'none',   NULL,          'Cmp1'),
    ('Out', 0, 80, 29, 2, 'none',          'none',   NULL,          'TypeCode'),
    ('Out', 0, 80, 32, 2, 'ByteArrays',    'none',   NULL,          'CheckCode'),
    ('In',  1, 80,  2, 2, 'none',          'none',   NULL,          'Addr'),
    ('In',  1, 80,  2, 2, 'Address2InNO',  'none',   NULL,          'No'),
    ('In',  1, 80, 14, 2, 'none',          'Script', 'Temperature', 'TAtemp'),
    ('In',  1, 80, 14, 2, 'none',          'Script', 'Temperature', 'TASensorValue'),
    ('In',  1, 80, 17, 2, 'none',          'Script', 'Temperature', 'TC1temp'),
    ('In',  1, 80, 20, 2, 'none',          'Script', 'Temperature', 'TC2temp'),
    ('In',  1, 80, 23, 2, 'none',          'none',   NULL,          'Pmv'),
    ('In',  1, 80, 26, 2, 'none',          'none',   NULL,          'Type'),
    ('In',  1, 80, 29, 2, 'ByteArrays',    'none',   NULL,          'CheckCode');
