namespace G90Pro.Cmd
{
    /// <summary>
    /// Which mouse of the other versions is attached (SendingDataClass.SetDPIData, IPSUpdateFrom).
    /// This version's device layer sets neither field.
    /// </summary>
    public class DeciveClass
    {
        public enum DeciveType { MG623UCF, MG635U_A }

        public static class MyMouseDecive
        {
            public static DeciveType _DeciveType;
            public static int _Version;
        }
    }
}
