/*
 * Shared plot scale: start and finish year, month, day and hour, a Y range, and a point count
 * initialised from MData.MaxDataNo.
 */
using ZedGraph;



namespace nStruct 
{
    public class __SCALE
    {
        public int XS_year, StartMonth, XS_day, XS_hour;
        public int XF_year, FinishMonth, XF_day, XF_hour;
        public double  YMin, YMax;
    }
    public static class GraphState
    {
        public static int  Mini_No   = 0;
        public static int  MaxNo     = MData.MaxDataNo;
        public static __SCALE scale = new __SCALE();
    }
}
