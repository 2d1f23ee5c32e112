/*
 * Opens, configures, reads, writes and closes a single serial port, and turns the exceptions from
 * setting it up into CommResult codes instead of throwing. CommPortConfig carries the settings.
 * Open copies them onto a new SerialPort, keeps the config object and clears any stale buffered
 * data. Read, Write and Close work on that same SerialPort, so Open must run first. The static
 * members list COM ports by querying WMI Win32_PnPEntity device names. They can also filter that
 * list down to the ports that can actually be opened right now.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Management;
using System.Text.RegularExpressions;

namespace Communication
{
    /// <summary>
    /// Outcome codes that Open and Close return in place of exceptions: Open maps each caught
    /// exception type to one of five NG_ values, and Close uses only NG_CLOSE.
    /// </summary>
    public enum CommResult
    {
        OK,                             // 正常終了
        NG_ACCESS_DENIED,               // ポートアクセス権エラー
        NG_ARGUMENT_OUT_OF_RANGE,       // 引数設定エラー
        NG_ARGUMENT_INVALID,            // 引数設定エラー
        NG_IO_INVALID,                  // 入出力設定エラー
        NG_PORT_USED,                   // ポート使用中 
        NG_CLOSE                        // ポートCloseエラー
    }

    /// <summary>
    /// シリアルポートを開くための情報を持つクラス。
    /// </summary>
    public class CommPortConfig
    {
        /// <summary>通信ポート</summary>
        public string PortName { get; set; } = "";
        /// <summary>ボーレート</summary>
        public int BaudRate { get; set; } = 115200;
        /// <summary>パリティ</summary>
        public Parity Parity { get; set; } = Parity.None; 
        /// <summary>ストップビット</summary>
        public StopBits StopBits { get; set; } = StopBits.One;
        /// <summary>データビット</summary>
        public int DataBits { get; set; } = 8;
        /// <summary>ハンドシェイク</summary>
        public Handshake Handshake { get; set; } = CommPort.DEFAULT_HANDSHAKE;
        /// <summary>ReadBufferサイズ</summary>
        public int ReadBufferSize { get; set; } = CommPort.DEFAULT_READ_BUF_SIZE;
        /// <summary>Readのタイムアウト[ms]</summary>
        public int ReadTimeout { get; set; } = CommPort.DEFAULT_READ_TIMEOUT;
        /// <summary>Writeのタイムアウト[ms]</summary>
        public int WriteTimeout { get; set; } = CommPort.DEFAULT_WRITE_TIMEOUT;

        public CommPortConfig() { }
        /// <summary>
        /// Copies all nine settings; Communicator.Connect passes such a copy to Open, so later
        /// edits to the caller's object do not change the stored Config.
        /// </summary>
        public CommPortConfig(CommPortConfig config)
        {
            PortName = config.PortName;
            BaudRate = config.BaudRate;
            Parity = config.Parity;
            StopBits = config.StopBits;
            DataBits = config.DataBits;
            Handshake = config.Handshake;
            ReadBufferSize = config.ReadBufferSize;
            ReadTimeout = config.ReadTimeout;
            WriteTimeout = config.WriteTimeout;
        }
    }

    /// <summary>
    /// Portをオープン、クローズのする機能を担当するクラス。
    /// </summary>
    public class CommPort
    {
        /// <summary>
        /// Defaults shared with CommPortConfig's initializers; DEFAULT_READ_BUF_SIZE also sizes
        /// CommReceiver's buffer at twice this value, 2048 bytes.
        /// </summary>
        public static readonly Handshake DEFAULT_HANDSHAKE = Handshake.None;
        public static readonly int DEFAULT_READ_BUF_SIZE = 1024;
        public static readonly int DEFAULT_READ_TIMEOUT = 1000;
        public static readonly int DEFAULT_WRITE_TIMEOUT = 1000;

        public CommPortConfig Config { get; private set; } = null;  // Open時に引数で渡された値をコピーしたもの
        private SerialPort serialPort = null;   // open()時に生成される

        /// <summary>
        /// COMポートが開いているか。
        /// </summary>
        public bool IsOpen => serialPort?.IsOpen ?? false;

        /// <summary>
        /// Open処理 
        /// </summary>
        /// <param name="config">Openに必要な情報をパックしたインスタンス</param>
        /// <returns>Open処理結果</returns>
        public CommResult Open(CommPortConfig config)
        {
            var ret = CommResult.OK;
            // SerialPortクラス作成 -> Propertyに設定 -> オープン

            // SerialPortクラスのパラメータを渡す
            serialPort = new SerialPort();
            // A new SerialPort replaces the field on every call; the property setters can throw as
            // well, so they sit inside the try together with Open.
            try
            {
                serialPort.PortName = config.PortName;
                serialPort.BaudRate = config.BaudRate;
                serialPort.Parity = config.Parity;
                serialPort.StopBits = config.StopBits;
                serialPort.DataBits = config.DataBits;
                serialPort.ReadTimeout = config.ReadTimeout;
                serialPort.Handshake = config.Handshake;
                serialPort.ReadBufferSize = config.ReadBufferSize;
                serialPort.WriteTimeout = config.WriteTimeout;

                // Stored before Open, so Config holds these settings even when opening then fails;
                // it is left unchanged only if a setter throws first.
                Config = config;

                // ポートを開く
                serialPort.Open();
            }
            catch (UnauthorizedAccessException)
            {
                ret = CommResult.NG_ACCESS_DENIED;
            }
            catch (ArgumentOutOfRangeException)
            {
                // Must stay before the ArgumentException handler, because
                // ArgumentOutOfRangeException derives from it and the compiler rejects the reverse
                // order.
                ret = CommResult.NG_ARGUMENT_OUT_OF_RANGE;
            }
            catch (ArgumentException)
            {
                ret = CommResult.NG_ARGUMENT_INVALID;
            }
            catch (System.IO.IOException)
            {
                ret = CommResult.NG_IO_INVALID;
            }
            catch (InvalidOperationException)
            {
                ret = CommResult.NG_PORT_USED;
            }

            // Buffers are discarded only after a successful open, since discarding needs an open
            // port; otherwise leftover bytes would reach the first Read.
            if (ret == CommResult.OK)
            {
                // 残っているデータがあれば読み捨てる
                serialPort.DiscardInBuffer();
                serialPort.DiscardOutBuffer();                    
            }
            return ret;
        }

        /// <summary>
        /// Write処理の呼び出し
        /// </summary>
        /// <param name="write_buf">書き込みデータの入ったバイト配列</param>
        /// <param name="offset">write_bufのどこからデータを書き込むか指定する。</param>
        /// <param name="length">write_bufから何バイト書き込むかを指定する。</param>
        public void Write(byte[] write_buf, int offset, int length)
        {
            // Needs the SerialPort created by Open; exceptions from SerialPort.Write are not
            // caught here, and CommSender catches most of them.
            serialPort.Write(write_buf, offset, length);
        }

        /// <summary>
        /// Read処理の呼び出し
        /// </summary>
        /// <param name="read_buf">読み込んだデータを保存するバイト配列</param>
        /// <param name="offset">read_bufのどこからデータを読み込むか指定する。</param>
        /// <param name="length">read_bufから何バイトまで読み込むかを指定する。</param>
        /// <returns>読み込んだバイト数</returns>
        public int Read(byte[] read_buf, int offset, int length)
        {
            // Blocks until at least one byte is available or ReadTimeout elapses, then throws
            // TimeoutException; returns how many bytes were stored, which can be fewer than
            // length.
            return serialPort.Read(read_buf, offset, length);
        }

        /// <summary>
        /// Close処理
        /// </summary>
        public CommResult Close()
        {
            var ret = CommResult.OK;

            try
            {                
                // ポートを閉じる
                serialPort.Close();
            }
            catch (Exception)
            {
                // Any exception is reported as NG_CLOSE, including the one raised when Open never
                // created serialPort.
                ret = CommResult.NG_CLOSE;
            }
            return ret;
        }

        /// <summary>
        /// 全てのポートの名前を返す。
        /// </summary>
        public static List<PortIdentifyingInfo> PortList { get => getComDeviceInfo(); }
        /// <summary>
        /// Name is the COMn part and DeviceName the text before it in a device's Win32_PnPEntity
        /// name, as split by comSearchRegex.
        /// </summary>
        public class PortIdentifyingInfo
        {
            public string Name { get; private set; }
            public string DeviceName { get; private set; }
            public PortIdentifyingInfo(string name, string devName)
            {
                Name = name;
                DeviceName = devName;
            }
        }

        /// <summary>
        /// 現在PC内で使われていない/存在しているポートの名前を返す。
        /// </summary>
        public static List<PortIdentifyingInfo> UsablePortList
        {
            get
            {
                // Each access runs a new WMI query through PortList and then tries to open every
                // listed port once, so it is slow and briefly occupies each port.
                var list = new List<PortIdentifyingInfo>();                

                foreach (var com in PortList)
                {                    
                    var sp = new SerialPort(com.Name);
                    try
                    {
                        // A port counts as usable only if Open succeeds; any exception, for
                        // example when the port is held elsewhere, just leaves it out, and finally
                        // closes it in both cases.
                        sp.Open();
                        list.Add(com);
                    }
                    catch
                    {
                            
                    }
                    finally
                    {
                        sp.Close();
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Example: "Communications Port (COM1)" gives com = "COM1" and devinfo = "Communications
        /// Port " with its trailing space; the greedy .+ takes the last parenthesised COMn, and
        /// four or more digits do not match.
        /// </summary>
        private static Regex comSearchRegex = new Regex(@"(?<devinfo>.+)\((?<com>COM(?<num>[0-9]{1,3}))\)");
        private static List<PortIdentifyingInfo> getComDeviceInfo()
        {
            var compacs = new List<PortIdentifyingInfo>();
            // Enumerates every Plug and Play device and keeps only those whose Name contains a
            // (COMn) part; devices without a Name are skipped.
            var searcher = new ManagementClass("Win32_PnPEntity");
            var deviceList = searcher.GetInstances();
            foreach (ManagementBaseObject device in deviceList)
            {
                var devName = device.GetPropertyValue("Name");
                if (devName != null)
                {
                    var match = comSearchRegex.Match(devName.ToString());
                    var com = match.Groups["com"].Value;
                    // A failed match gives an empty group value, so this test drops devices that
                    // are not ports.
                    if (!String.IsNullOrEmpty(com))
                    {
                        var devinfo = match.Groups["devinfo"].Value;
                        compacs.Add(new PortIdentifyingInfo(com, devinfo));
                    }
                }
            }
            return compacs;
        }

    }

}
