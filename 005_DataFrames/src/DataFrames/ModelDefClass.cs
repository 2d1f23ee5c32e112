/*
 * Holds one model definition as plain public fields (an integer type code, several integer counts
 * and many boolean flags), with no methods, constructor or validation, so callers fill and read
 * the fields directly.
 */
namespace DataFrames
{
    public class ModelDefClass
    {
        public int typeCode;
        /// <summary>
        /// The integer count fields accept any int, including zero or negative values, since
        /// nothing here checks them.
        /// </summary>
        public int Comp_NUM;
        public int Fan_NUM;
        public int HeatExc_NUM;
        /// <summary>
        /// In a new instance every bool field starts false until a caller sets it.
        /// </summary>
        public bool FourWay;
        public bool FourWay2;
        public bool FourWay3;
        public bool SV3D;
        public bool SV3F;
        public bool SV41;
        public bool SV42;
        public bool SV5B;
        public bool SV2;
        public bool SV6;
        public bool SV7;
        public bool PMV1;
        public bool PMV2;
        public bool PMV3;
        public bool PMV4;
        public bool PMV5;
        public bool PMV6;
        public bool DischargeMerge;
        public bool COMP1;
        public bool COMP2;
        /// <summary>
        /// This is an integer count, unlike the boolean flags on either side of it.
        /// </summary>
        public int HiPresSW_NUM;
        public bool Pd;
        public bool Ps;
        public bool PL;
        public bool TD1;
        public bool TD2;
        public bool TK1;
        public bool TK2;
        public bool TK4;
        public bool TK5;
        public bool TS1;
        public bool TS2;
        public bool TS3;
        public bool TE1;
        public bool TE2;
        public bool TE3;
        public bool TL1;
        public bool TL2;
        public bool TL3;
        public bool TO;
        public bool TG1;
        public bool TG2;
        public bool TG3;
    }
}
