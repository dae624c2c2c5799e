namespace nStruct 
{
    public static class Timing
    {
        /// <summary>
        /// Static, so this one count is shared by all code in the process; it starts at zero.
        /// </summary>
        public static int Rs232Tick     = 0;

    }
   
}
