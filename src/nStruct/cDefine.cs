/*
 * Holds shared definitions, including the STOP, OK and NG result codes.
 */
namespace nStruct
{
    public static class cDefine
    {
        public enum __Result_Define { STOP, OK, NG }
    }
}
