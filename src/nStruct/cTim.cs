/*
 * Holds a single integer counter, RS232, with no logic of its own.
 */
namespace nStruct 
{
    public static class cTim
    {
        public static int RS232    = 0;

    }
   
}
