namespace CommFrames
{
    /// <summary>
    /// Only NO_HEADER is fixed at 0. Every later member takes the next number in declaration order,
    /// so inserting or reordering a member changes the numeric value of all the members after it.
    /// </summary>
    public enum LinkAdapterFrameErrorTypes
    {
        // on check
        NO_HEADER = 0,                      // Frame lack of header.
        NO_HEADER_OR_TEXT,                  // Frame lacks header or text
        INVALID_FRAME_END,                  // Frame lacks [EOT or EOT]sn
        INVALID_DATA,                       // Frame end with EOT but have invalid length.
        SOH_DUPLICATE,                      // next byte of sn must be <SOH>
        STX_DUPLICATE,                      // text segment must contains only one STX in head
        ETX_DUPLICATE,                      // text segment must contains only one ETX in id
        INCOMPLETION,
        CRC_UNMATCH,                        // CRC must be right
        // on processor
        HEADER_TOO_SHORT,
        /// <summary>
        /// These processor and generation members continue the same numbering after CRC_UNMATCH.
        /// </summary>
        HEADER_COUNT_INVALID,
        HEADER_DATETIME_INVALID,
        TEXT_TOO_SHORT,                     // TEXT length must be positive.
        TEXT_WRONG_ALIGN,
        TEXT_DATA_INVALID,                  // TEXT has invalid chars.
        FOOTER_TOO_SHORT,
        FOOTER_CRC_INVALID,

        // on generation
        CANT_GENERATE_COUNT,
        CANT_GENERATE_TIME,
        CANT_GENERATE_TEXT,
        CANT_GENERATE_CRC,
    }
}
