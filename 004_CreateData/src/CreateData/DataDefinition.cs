/*
 * Loads mapping rows from a SQLite definition database, first building that database from a SQL
 * script when the file is absent, and applies each row to a decoded frame. Apply reads Length
 * bytes at Position and converts them statically: as a big-endian signed integer, as raw bytes, or
 * as an address mapped to a unit number. It then optionally runs a script expression and sets the
 * result on the row's property through reflection. Rows are returned in rowid order and
 * DataCreator applies them in that order, so a later row writing the same property overwrites an
 * earlier one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using DataFrames;

namespace CreateData
{
    /// <summary>
    /// DataDefinitionDB の 1 行: TCC-Link フレームのどのバイトを、どの変換で、どのユニットのどのプロパティに入れるか
    /// (表の意味は DataDefinitionDB.sql)
    /// </summary>
    internal class DataDefinition
    {
        public const string OUT_DOOR = "Out";
        public const string IN_DOOR = "In";

        /// <summary>
        /// OUT_DOOR selects OutDoorUnitClass when Property is resolved; any other text selects
        /// InDoorUnitClass.
        /// </summary>
        public string Unit;
        public byte DG;
        public byte COM;
        public int Position;
        public int Length;
        public staticConversionType StaticConversion;
        public dynamicConversionType DynamicConversion;
        /// <summary>
        /// Resolved by name on the unit class chosen by Unit.
        /// </summary>
        public PropertyInfo Property;

        /// <summary>
        /// Script の式を計算する表 (列 value に値を入れると列 result に結果が出る)
        /// </summary>
        private DataRow scriptRow;

        /// <summary>
        /// DataDefinitionDB を読む。ファイルが無ければ、同じ名前の .sql (無ければプログラムのフォルダの .sql) から作る。
        /// </summary>
        public static List<DataDefinition> Load(string path)
        {
            // The script runs only when the file is absent; an existing database is used as it is.
            if (!File.Exists(path))
            {
                create(path);
            }
            var list = new List<DataDefinition>();
            // The connection is read-only, so Load never changes the database.
            using (var cn = new SQLiteConnection(@"Data Source = " + path + @"; Read Only = True;"))
            {
                cn.Open();
                using (var cmd = cn.CreateCommand())
                {
                    // The LEFT JOIN gives rows without a script a null Text, and column 7 is read
                    // only for Script rows.
                    cmd.CommandText = @"SELECT d.Unit, d.DG, d.COM, d.Position, d.Length, d.StaticConversion, d.DynamicConversion, s.Text, d.Property
                        FROM DataDefinition d LEFT JOIN Script s ON s.Name = d.Script ORDER BY d.rowid";
                    using (var rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            var def = new DataDefinition
                            {
                                Unit = rd.GetString(0),
                                DG = (byte)rd.GetInt32(1),
                                COM = (byte)rd.GetInt32(2),
                                Position = rd.GetInt32(3),
                                Length = rd.GetInt32(4),
                                StaticConversion = Enum.Parse<staticConversionType>(rd.GetString(5)),
                                DynamicConversion = Enum.Parse<dynamicConversionType>(rd.GetString(6)),
                                Property = (rd.GetString(0) == OUT_DOOR ? typeof(OutDoorUnitClass) : typeof(InDoorUnitClass)).GetProperty(rd.GetString(8)),
                            };
                            // Each Script row gets its own one-row DataTable whose result column
                            // is an expression over value; Apply reuses that row on every call.
                            if (def.DynamicConversion == dynamicConversionType.Script)
                            {
                                var table = new DataTable();
                                table.Columns.Add("value", typeof(double));
                                table.Columns.Add("result", typeof(double), rd.GetString(7));
                                // Adding one value fills only the value column; result is computed
                                // from the expression.
                                def.scriptRow = table.Rows.Add(0.0);
                            }
                            list.Add(def);
                        }
                    }
                }
            }
            return list;
        }

        private static void create(string path)
        {
            // For example, C:\x\DataDefinitionDB.db looks for C:\x\DataDefinitionDB.sql first,
            // then for DataDefinitionDB.sql in the program folder.
            var sql = Path.ChangeExtension(path, ".sql");
            if (!File.Exists(sql))
            {
                sql = Path.Combine(AppContext.BaseDirectory, Path.GetFileName(sql));
            }
            var text = File.ReadAllText(sql);
            // Opened without Read Only, so the connection creates the database file.
            using (var cn = new SQLiteConnection(@"Data Source = " + path))
            {
                cn.Open();
                using (var cmd = cn.CreateCommand())
                {
                    // The whole script text is sent as a single command.
                    cmd.CommandText = text;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// フレーム (TCC-Link のバイト列) から値を取り出してユニットのプロパティに入れる。フレームが短ければ何もしない。
        /// </summary>
        public void Apply(byte[] frame, Frame unit, ConfigInfo outConfigInfo, ConfigInfo inConfigInfo)
        {
            // For example, Position 5 with Length 2 needs at least 7 bytes.
            if (frame.Length < Position + Length)
            {
                return;
            }
            object value;
            switch (StaticConversion)
            {
                case staticConversionType.none:
                    // The first byte is sign-extended through sbyte and the remaining bytes are
                    // ORed in unsigned, big-endian. For example, bytes FF 38 with Length 2 give
                    // -256 | 0x38 = -200, and a single byte 0x80 gives -128.
                    long number = (sbyte)frame[Position];
                    for (int i = 1; i < Length; i++)
                    {
                        number = (number << 8) | frame[Position + i];
                    }
                    value = number;
                    break;
                case staticConversionType.ByteArrays:
                    // A new array holding just the selected slice.
                    value = frame.Skip(Position).Take(Length).ToArray();
                    break;
                case staticConversionType.Address2OutNO:
                    // The two bytes form a big-endian address (0x12, 0x34 gives 0x1234), which is
                    // then mapped to a unit number.
                    value = unitNumber(outConfigInfo, (ushort)(frame[Position] << 8 | frame[Position + 1]));
                    break;
                case staticConversionType.Address2InNO:
                    value = unitNumber(inConfigInfo, (ushort)(frame[Position] << 8 | frame[Position + 1]));
                    break;
                default:
                    throw new NotSupportedException(StaticConversion.ToString());
            }
            switch (DynamicConversion)
            {
                case dynamicConversionType.none:
                    break;
                case dynamicConversionType.Script:
                    // Writing value makes the DataTable recompute the expression column, so result
                    // is read afterwards.
                    scriptRow["value"] = Convert.ToDouble(value);
                    value = scriptRow["result"];
                    break;
                default:
                    throw new NotSupportedException(DynamicConversion.ToString());
            }
            // For a Nullable property such as int?, the value is converted to the underlying type.
            var type = Nullable.GetUnderlyingType(Property.PropertyType) ?? Property.PropertyType;
            try
            {
                // Conversion uses the invariant culture. A value too large for the property type,
                // such as 300 for a byte, is silently dropped; other exceptions propagate.
                Property.SetValue(unit, Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
            }
            catch (OverflowException)
            {
                // プロパティの型に入らない値は入れない
            }
        }

        /// <summary>
        /// 通信アドレスのユニット番号。まだ番号の無いアドレスには、空いている次の番号を割り当てる。
        /// </summary>
        private static int unitNumber(ConfigInfo configInfo, ushort address)
        {
            // The address is registered before its number is looked up.
            configInfo.setAddress(address);
            if (!configInfo.Numbers.ContainsKey(address))
            {
                // The first address gets 1, and later ones get the current maximum plus one; for
                // example, numbers {1, 3} give 4.
                configInfo.setNo(address, configInfo.Numbers.Count == 0 ? 1 : configInfo.Numbers.Values.Max() + 1);
            }
            return configInfo.getNo(address);
        }
    }
}
