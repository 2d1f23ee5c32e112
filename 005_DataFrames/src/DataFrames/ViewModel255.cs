/*
 * Carries one record as public settable properties, each nullable, so any field can stay unset.
 */
using System;

namespace DataFrames
{
    public class ViewModel255 : Frame
    {
        public int? Id { get; set; }
        public DateTime? DATETIME { get; set; }
        public int? CommandType { get; set; }
        public int? COM { get; set; }
        public int? GroupNumber { get; set; }
        public int? DAT1 { get; set; }
        /// <summary>
        /// The only reference-type field; it is null until assigned.
        /// </summary>
        public string DAT2 { get; set; }
        public bool? DAT3 { get; set; }
    }
}
