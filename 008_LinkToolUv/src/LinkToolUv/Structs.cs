/*
 * Plain data holders: an integer id paired with a name, and a set of remote-control settings where
 * each value is nullable so it can stay unset.
 */
using ScriptProcess;
using ServiceTool;
using System;

namespace LinkToolUv
{
    public class ConboItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class remocon_save_info
    {
        /// <summary>
        /// Unsigned 16-bit, so the range is 0 to 65535.
        /// </summary>
        public UInt16? addr { get; set; }

        public byte? mode { get; set; }

        public byte? fanmode { get; set; }

        public byte? fanshift { get; set; }

        public byte? flap { get; set; }

        public bool? run { get; set; }

        public int? temp { get; set; }
    }
}
